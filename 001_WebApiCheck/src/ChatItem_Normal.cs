/*
 * Shows a plain chat line: base setup, then the statement text.
 */
using UnityEngine;

public class ChatItem_Normal : ChatItem {

	
	public override void setup(ChatStatement statement) {
		base.setup(statement);
		
		setMessage(statement_.Statement);
	}
}
