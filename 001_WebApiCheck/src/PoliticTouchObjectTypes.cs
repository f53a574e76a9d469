// What a touch on the town map is asked to pick: a building for normal play, layout, the focus group, the ghost, or the main one.
public enum PoliticTouchObjectTypes
{
	BldMain,
	BldForNormal,
	BldForLayout,
	BldFocus,
	BldGhost,
}
