using System.Collections.Generic;

// The part of an anti-dragon building (or its pump) that gives it its shooting brain and links it with the others of its group, so they share the HP the boss table gives them.
public class PoliticBuildingAntiDragon : PoliticBuildingComponent
{
	private PoliticBuilding building_;
	private readonly List<PoliticBuilding> partners_ = new List<PoliticBuilding>();

	public void setup(PoliticBuilding building)
	{
		building_ = building;
		partners_.Clear();
		building.brain_ = PoliticBrains.AntiDragon.createInstance(building);
	}

	public void setPartner(PoliticBuilding partner)
	{
		if (partner != null && partner != building_ && !partners_.Contains(partner))
		{
			partners_.Add(partner);
		}
	}

	// Gives every partner this building's max HP, on the building and on its target point.
	public void syncPartner()
	{
		for (int i = 0; i < partners_.Count; i++)
		{
			PoliticBuilding partner = partners_[i];
			if (partner == null)
			{
				continue;
			}
			partner.MaxHpL = building_.MaxHpL;
			partner.getTargetPoint().MaxHpL = building_.MaxHpL;
		}
	}

	public override void destroy()
	{
		partners_.Clear();
	}
}
