/// <summary>
/// Receives the result of a social post.
/// </summary>
public interface SocialPostListener
{
	void OnResultPostStatus(NMResult result_);
}
