/*
 * Defines a fixed set of buff categories as static instances, each pairing a BuffCategory value
 * with a name and the particle names used for buff and debuff effects; create registers every
 * instance in list_g, which Values exposes in declaration order.
 */
using System.Collections.Generic;
using UnityEngine;
	
public class BuffCategoryData
{
	/// <summary>
	/// Declared before the instances below because static initializers run in text order, so create
	/// must find this list already built.
	/// </summary>
	private static readonly List<BuffCategoryData> list_g = new List<BuffCategoryData>();
	
	//-攻撃
	public static BuffCategoryData	atk_g		= create( BuffCategory.ATK,		"attack" 	, "particleR"	, "particleB"	);
	
	//-防御
	public static BuffCategoryData	def_g		= create( BuffCategory.DEF,		"defense" 	, "particleB"	, "particleB"	);
	
	//-素早さ 非パッシブ
	public static BuffCategoryData	moveSp_g		= create( BuffCategory.MOVE_SP,		"moveSpeed" 	, "particleG"	, "particleB"	);
	
	//-会心 非パッシブ
	public static BuffCategoryData	critical_g		= create( BuffCategory.CRITICAL,		"critical" 		, "particleY"	, "particleB"	);

	//-攻撃速度 非パッシブ
	public static BuffCategoryData	atkSp_g		= create( BuffCategory.ATK_SP,		"attackSpeed" 	, "particleG"	, "particleB"	);

   
    public static IList<BuffCategoryData> Values
    {
        get { return list_g; }
    }

    public int Id
    {
        get;
		private set;
    }

    public BuffCategory IdEnum
    {
        // Id was set from this enum in create, so casting back gives the same BuffCategory.
        get { return ( BuffCategory )Id; }
    }

    public string Name
    {
        get;
		private set;
    }

	public string BuffParticleName
	{
		get;
		private set;
	}
	
	public string DebuffParticleName
	{
		get;
		private set;
	}

    /// <summary>
    /// Each call appends to list_g, so Values holds one entry per static field above.
    /// </summary>
    private static BuffCategoryData create( BuffCategory id ,string name ,string buffParticleName , string debuffParticleName )
    {
		BuffCategoryData data = new BuffCategoryData();
        data.Id = ( int )id;

        data.Name = name;
		data.BuffParticleName = buffParticleName;
		data.DebuffParticleName = debuffParticleName;
		
        list_g.Add( data );

        return data;
    }
}
