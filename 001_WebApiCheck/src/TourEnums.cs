// Kinds of expedition (tour), story-tour list tabs and clear ranks, as the tour screens and the server's "rank" fields use them.
public enum tourAssort
{
	NONE = -1,
	RESOURCE_TOUR = 0,
	STORY_TOUR = 1,
	WORLD_TOUR = 2,
	RESOURCE = RESOURCE_TOUR,
}

public enum storyTourTab
{
	NONE = -1,
	N = 0,
	R,
	SR,
	SSR,
}

// Ordered: every rank at or below NONE is uncleared, C to S are cleared ranks from lowest to best.
public enum tourClearRank
{
	NOT_GET_MONSTER = -2,
	NOT_CLEAR = -1,
	NONE = 0,
	C,
	B,
	A,
	S,
}
