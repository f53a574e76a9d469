// Which body-part group a monster model is assembled from.
public enum UnionId
{
	Common,
	Dragon,
	Hero,
}
