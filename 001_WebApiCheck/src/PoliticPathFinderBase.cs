// Base of the town map's path finders.
public class PoliticPathFinderBase
{
}
