/*
 * Extends the event deck confirmation window with a panel for the stage's limited anima dragon and
 * replaces its texts. setup first runs the base window setup and then looks up the dragon for the
 * stage. It builds a dragon record from the limited-anima table (id, level, active and passive
 * skills) and hands it to animaPanel_. The panel is ticked from Update every frame and freed
 * together with the deck icons.
 */
using UnityEngine;
using System.Collections;


public class QuestSelectEventDeckAndAnimaView : QuestSelectEventDeckView
{
	[SerializeField]
	private AnimaDataPanel animaPanel_;
	
	/// <summary>
	/// Unlike the base texts, bottom_ gets no message here.
	/// </summary>
	protected override void setupText()
	{
		MessageTableAccessor table = Singleton< MessageTableAccessor >.Instance;
		
		head_ .Text = table.getMessage( "WindowMsg_577_Title" );
		upper_.Text = table.getMessage( "WindowMsg_577_Body"  );
		yes_.spriteText.Text = table.getMessage( "SystemMsg_OK"     );
		no_ .spriteText.Text = table.getMessage( "SystemMsg_Cancel" );
	}
	
	public override void setup( string stageId, System.Action yesCallback )
	{
		base.setup( stageId, yesCallback );
		
		setupAnimaPanel( stageId );
	}
	
	private void setupAnimaPanel( string stageId )
	{
		// 限定アニマドラゴンの登録に関する情報取得
		Limited_animaTableAccessor animaTable = Singleton< Limited_animaTableAccessor >.Instance;
		Quest_stage_listTableAccessor stageListTable = Singleton< PoliticQuestSettings >.Instance.StageListTable;
		string limitedData = stageListTable.isLimitedAnima( stageId );
		string dragonId = animaTable.getDragonID( limitedData );
		int level = animaTable.getLevel( limitedData );
		
		// 限定アニマドラゴンの登録
		if( dragonId != string.Empty )
		{
			var dcontainer = Singleton< DragonDataContainer >.Instance;
			Hashtable dtable = new Hashtable();
			
			// Both helpers write into the same dtable, so the base data and the skills end up in
			// one hash that HashAccessor then wraps.
			DragonDataContainer.createImmediateHash( dragonId, level, dtable );
			DragonDataContainer.createImmediateSkillHash( animaTable.getActiveSkills( limitedData ), animaTable.getPassiveSkills( limitedData ), dtable );
			
			HashAccessor data = new HashAccessor( dtable );
			DragonDataContainer.Data target = new DragonDataContainer.Data();
			// createDragonData fills target from the hash, and target is then shown in the panel.
			dcontainer.createDragonData( data, dragonId, target, true );
			
			animaPanel_.init();
			animaPanel_.setup( target );
		}
	}
	
	private void Update()
	{
		animaPanel_.update();
	}
	
	protected override void free()
	{
		base.free();
		
		animaPanel_.free();
	}
}
