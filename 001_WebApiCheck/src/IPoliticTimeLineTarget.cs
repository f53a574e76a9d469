// An object whose moves are run by a PoliticTimeLine.
public interface IPoliticTimeLineTarget
{
}
