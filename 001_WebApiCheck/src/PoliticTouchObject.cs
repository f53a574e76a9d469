// What a touch on the town map hit: the kind asked for, the index of the touched cell and the building there.
public struct PoliticTouchObject
{
	public static readonly PoliticTouchObject Empty = new PoliticTouchObject();

	public PoliticTouchObjectTypes type_;
	public int index_;
	public PoliticBuilding src_;

	public static PoliticTouchObject create(PoliticTouchObjectTypes type, int index, PoliticBuilding src)
	{
		PoliticTouchObject obj = new PoliticTouchObject();
		obj.type_ = type;
		obj.index_ = index;
		obj.src_ = src;
		return obj;
	}

	public PoliticBuilding bld_
	{
		get { return src_; }
	}

	public bool IsEmpty
	{
		get { return src_ == null; }
	}
}
