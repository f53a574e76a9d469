/*
 * Tracks party buffs that switch on when enough monsters from a group are present. Manager keeps a
 * count per monster id and creates each synergy on first request. Every count change is forwarded
 * to every loaded synergy, and a synergy created later replays the current counts. Callers read
 * isDirty, act on the changed synergies, then call resetDirtyFlag, which snapshots each synergy's
 * availability.
 */
using System;
using System.Collections.Generic;

public class Synergy
{
	private List< string >		monsterIdList;
	private int					monsterCount;
	private int[]					buffRate;
	private bool				availability;
	private int					requiredCount;
	private string				startParticleName;		// 発動時のパーティクル
	private string				endParticleName;		// 解除時のパーティクル
	
	public class Manager
	{
		private Dictionary< string, int >		MonsterCount;
		private Dictionary< string, Synergy >	SynergyArray;
		/// <summary>
		/// Set when any change touched a member of some synergy, even if no synergy switched on or
		/// off; Synergy.isDirty tells which ones did.
		/// </summary>
		bool									dirtyFlag;
		
		public Manager()
		{
			MonsterCount	=	new Dictionary< string, int >();
			SynergyArray	=	new Dictionary< string, Synergy >();
			resetDirtyFlag();
		}

		public void resetDirtyFlag()
		{
			dirtyFlag = false;

			foreach( Synergy synergy in SynergyArray.Values )
			{
				synergy.resetDirty();
			}
		}

		public bool isDirty()
		{
			return dirtyFlag;
		}

		public Synergy loadSynergy( string synergyId )
	{
		Synergy synergy;
		
		if( false == SynergyArray.TryGetValue( synergyId, out synergy ) )
		{
			synergy	= new Synergy( synergyId );
			SynergyArray.Add( synergyId, synergy );
			
			foreach( string monsterId in MonsterCount.Keys )
			{
				// Replaying the existing counts gives a synergy loaded mid-battle the same member
				// count as one loaded earlier.
				dirtyFlag |= synergy.increaseMonsterCount( monsterId, MonsterCount[ monsterId ] );
			}
		}

		// パーティ中に何体いるかで条件のオンオフ
		return synergy;
	}

		public void increaseMonsterCount( string monsterId, int value = 1 )
		{
			int count;

			if( MonsterCount.TryGetValue( monsterId, out count ) )
			{
				MonsterCount[ monsterId ] = count + value;
			}
			else
			{
				MonsterCount.Add( monsterId, value );
			}

			foreach( Synergy synergy in SynergyArray.Values )
			{
				dirtyFlag |= synergy.increaseMonsterCount( monsterId, value );
			}
		}
		
		public void decreaseMonsterCount( string monsterId, int value = 1 )
		{
			int count;
			
			// An id never counted is not added here, yet the change is still forwarded. Each count
			// stops at zero rather than going negative.
			if( MonsterCount.TryGetValue( monsterId, out count ) )
			{
				if( count > 0 )
				{
					MonsterCount[ monsterId ] = Math.Max( 0, count - value );
				}
			}
			
			foreach( Synergy synergy in SynergyArray.Values )
			{
				dirtyFlag |= synergy.decreaseMonsterCount( monsterId, value );
			}
		}
		
		public void clear()
		{
			MonsterCount.Clear();
			SynergyArray.Clear();
			resetDirtyFlag();
		}
	}
	
	private Synergy( string synergyId )
	{
		monsterIdList = new List< string >();
		monsterCount = 0;
		availability = false;
		requiredCount = 1;
		// One rate per buff category; the table fills six of them and any others stay zero.
		buffRate =  new int[ (int)BuffCategory.Num ];
	
		Monster_buffTableAccessor MonsterBuff = Singleton< Monster_buffTableAccessor >.Instance;
		
		ParameterTable.Array monsterGroupIdArray = MonsterBuff.getMonsterGroupId( synergyId );
		
		if( monsterGroupIdArray != null )
		{
			for( int i = 0; i < monsterGroupIdArray.Count; i++ )
			{
				Monster_buff_groupTableAccessor MonsterBuffGroup = Singleton< Monster_buff_groupTableAccessor >.Instance;
				
				ParameterTable.Array monsterIdArray = MonsterBuffGroup.getMonster_id( monsterGroupIdArray[ i ].ToString() );
				
				if( monsterIdArray != null )
				{
					for( int j = 0; j < monsterIdArray.Count; j++ )
					{
						monsterIdList.Add( monsterIdArray[ j ].ToString() );
					}
				}
			}
		}

		requiredCount					= (int)MonsterBuff.getMonsterNum( synergyId );
		buffRate[ (int)BuffCategory.Attack ]	= (int)MonsterBuff.getAttack( synergyId );
		buffRate[ (int)BuffCategory.Defence ]	= (int)MonsterBuff.getDefence( synergyId );
		buffRate[ (int)BuffCategory.MoveSpeed ]	= (int)MonsterBuff.getMove_speed( synergyId );
		buffRate[ (int)BuffCategory.Critical ]	= (int)MonsterBuff.getCritical_ratio( synergyId );
		buffRate[ (int)BuffCategory.AttackWait ]	= (int)MonsterBuff.getAttack_wait( synergyId );
		buffRate[ (int)BuffCategory.HitPoint ]	= (int)MonsterBuff.getHitPoint( synergyId );
		startParticleName				= MonsterBuff.getStart_eff( synergyId );	
		endParticleName				= MonsterBuff.getEnd_eff( synergyId );
	}

	public bool isAvailable()
	{
		// With requiredCount 3 and members A and B, counting A twice and B once gives 3 and turns
		// the synergy on. An id outside the list leaves it off.
		return monsterCount >= requiredCount;
	}

	public bool isDirty()
	{
		// True when availability differs from the snapshot taken at the last reset.
		return availability != isAvailable();
	}

	private void resetDirty()
	{
		availability = isAvailable();
	}


	private bool increaseMonsterCount( string monsterId, int value )
	{
		// Contains only tests membership, so an id listed twice still adds value once per call.
		if( monsterIdList.Contains( monsterId ) )
		{
			monsterCount += value;
			return true;
		}

		return false;
	}

	private bool decreaseMonsterCount( string monsterId, int value )
	{
		if( monsterIdList.Contains( monsterId ) )
		{
			monsterCount = Math.Max( 0, monsterCount - value );
			return true;
		}
		
		return false;
	}

	public int getBuffRate( BuffCategory category )
	{
		return buffRate[ (int)category ];
	}

	public string getStartParticleName()
	{
		return startParticleName;
	}

	public string getEndParticleName()
	{
		return endParticleName;
	}
}
