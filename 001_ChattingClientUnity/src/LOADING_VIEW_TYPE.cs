// How a loading-screen entry is shown; NOT leaves it out.
public enum LOADING_VIEW_TYPE
{
    NOT,
    DEFAULT,
    FULL_IMAGE,
}
