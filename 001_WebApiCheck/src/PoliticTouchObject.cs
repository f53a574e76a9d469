// What a touch on the town map hit: the kind asked for, the index of the touched cell and the building there.
public struct PoliticTouchObject
{
}
