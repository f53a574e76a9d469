/*
 * Builds a system chat line by filling the statement's text from its "params" hash. When the hash
 * has more than two entries, the int under key "2" is replaced by the guild authority name in a
 * copied Hashtable, which leaves the original hash unchanged.
 */
using System.Collections;
using UnityEngine;

public class ChatItem_System : ChatItem
{
	private const int authoryIndex_g = 2;
	
	#region -- -- -- ChatItem -- -- --
	public override void setup(ChatStatement statement)
	{
		base.setup(statement);
		var originalMessage	= statement_.Statement;
		var hash			= statement_.Options["params"]; // キーは固定
		
		// 権限インデックスが含まれていたら権限名に置き換える
		if(hash.Count > authoryIndex_g)
		{
			var tmp_authorIndex	= hash.getInt(authoryIndex_g.ToString());
			var tmp_hash = new System.Collections.Hashtable(hash.Hashtable);
			tmp_hash[authoryIndex_g.ToString()] = GuildDataHolder.getAuthorityName(tmp_authorIndex);
			msg_.text = StringUtil.createMsgFromHash(originalMessage, new HashAccessor(tmp_hash));
		}else
		{
			msg_.text = StringUtil.createMsgFromHash(originalMessage, hash);
		}
	}
	#endregion // -- -- -- ChatItem -- -- --
}
