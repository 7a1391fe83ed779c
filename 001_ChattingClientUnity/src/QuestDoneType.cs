// Kind of a quest condition. The table's condition attributes hold these names; None (the
// default) means "any" for spawn points, none marks an unused table slot.
public enum QuestDoneType
{
	None,
	none,
	killall,
	killboss,
	findnpc,
	findplace,
	deliver,
	escapeboss,
	offense,
	defence,
	protection,
	rescue,
	TargetScore,
}
