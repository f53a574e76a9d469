/*
 * Holds the player a rental monster is borrowed from, how that player relates to the user, and the
 * mana cost; after construction only the cost can change. CanSendFriendRequest is true only for
 * the Guild and Ramdam relations.
 */
using System;
using System.Net.Mime;


using UnityEngine;

/// <summary>
/// レンタル対象の モンスターを決める際に必要な、 レンタル先のプレイヤー情報を持つクラス
/// </summary>
public class RentalUserInfo
{
	private PlayerInfo info_;
	public enum Relationship
	{
		Unknown = 0,
		Own,
        Guild,
		GuildAndFriend,
        Friend,
		Ramdam,
		Limited,
	}
	
	public Relationship Type{ get; private set; }
	public PlayerInfo Info{ get{ return this.info_; } }
	public int Cost{ get; set; }
	
	public RentalUserInfo( Relationship relation, int cost, PlayerInfo info )
	{
		this.Cost = cost;
		this.info_ = info;
		this.Type = relation;
	}
	
	public bool CanSendFriendRequest()
	{
		switch (this.Type)
		{
		case Relationship.Guild:
		case Relationship.Ramdam:
			return true;
		case Relationship.Own:
		case Relationship.GuildAndFriend:
        case Relationship.Friend:
		case Relationship.Limited:
			return false;
		default:
			return false;
		}
	}
}
