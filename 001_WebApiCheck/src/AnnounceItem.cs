// One notice of the announcement lists: its id, kind, title, text, start time (unix seconds) and the page it links to.
public class AnnounceItem
{
	/// <summary>Kind of notice; each has its own label and colour.</summary>
	public enum Type
	{
		Announce,
		Event,
		Important,
		Maintenance,
	}

	public string Id { get; set; }
	public Type AnnounceType { get; set; }
	public string Title { get; set; }
	public string Description { get; set; }
	public long StartDate { get; set; }
	public string HtmlUrl { get; set; }
}
