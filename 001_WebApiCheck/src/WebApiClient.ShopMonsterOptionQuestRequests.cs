/*
 * Builds request parameter tables for the home map, tutorial, shop, monster, deck, options and
 * quest or event battle endpoints, and hands each one to httpCall along with the caller's
 * Responder. Every method creates a new Hashtable, puts the current SessionId under "session_id",
 * adds its own arguments under the keys the server reads, and calls httpCall once with a relative
 * path. None of the methods reads a response, so results reach the caller only through the
 * Responder. The methods share no state beyond SessionId and httpCall, and none calls another, so
 * their order is set only by the game flow. The battle methods use the longer httpCall form, which
 * takes an extra null, an integer, ServerType.Api and an ErrorBehavior value.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class WebApiClient : MonoBehaviour
{
    /// <summary>
    /// Sends the facing for the building identified by ubid. The mapId argument goes out under
    /// "manage_id", so callers must pass the map's manage id here, the same value
    /// setCurrentGuildMap takes.
    /// </summary>
    public void setDirection( string ubid, int direction, int mapId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ubid", ubid);
        options.Add( "direction", direction );
        options.Add ( "manage_id", mapId );
        httpCall("home/map/set_direction", options, responder);
    }

    /// <summary>
    /// Sends only the session and the manage id of the guild map to switch to. Nothing else about
    /// the map travels with it.
    /// </summary>
    public void setCurrentGuildMap( int mapManageId, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("manage_id", mapManageId);
        httpCall("home/map/set_current_guild_map", options, responder);
    }

    /// <summary>
    /// The caller's buildings list goes under "buildings" unchanged. This method neither checks nor
    /// rebuilds its elements, so their shape is entirely up to the caller.
    /// </summary>
    public void moveGuildMapBuildings( ArrayList buildings, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("buildings", buildings);
        httpCall("home/map/move_guild_map", options, responder);
    }

    /// <summary>
    /// Carries no argument besides the session, so the server decides the reward from its own state
    /// for that session.
    /// </summary>
    public void checkGuildReward( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("home/map/check_guild_reward", options, responder);
    }

    /// <summary>
    /// The id parameter is sent under "ubid", the same key setDirection uses for a user building
    /// id.
    /// </summary>
    public void checkSeasonalReward( string id, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ubid",id);
        httpCall("home/map/check_seasonal_reward", options, responder);
    }

    /// <summary>
    /// This and the next two element-list requests send only the session id and differ only in
    /// endpoint path. The path strings must match the server routes character for character.
    /// </summary>
    public void getElementTimeOutList( Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("home/map/get_arrtibute_timeout_list", options, responder);

    }

    public void getElementList( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("home/map/get_arrtibute_list", options, responder);
    }

    public void getLeagueElementList( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("home/map/get_league_arrtibute_list", options, responder);
    }

    /// <summary>
    /// The buildings ArrayList is stored as the value of the "ubid" key exactly as passed.
    /// </summary>
    public void setElementTimeExtention( ArrayList buildings, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ubid", buildings);
        httpCall("home/map/set_attribute_time_extention", options, responder);
    }

    /// <summary>
    /// The tutorial calls take a DateTime and convert it with ClockTimer.getUnixTime when the
    /// request is built. The monster increase and legend calls below instead expect a long that the
    /// caller has already converted.
    /// </summary>
    public void tutorialSetPoliticBuild(ArrayList buildings, DateTime actionTime, Responder responder)
    {

        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("buildings", buildings);
        options.Add("action_time", ClockTimer.getUnixTime(actionTime));
        httpCall("tutorial/build", options, responder);
    }

    /// <summary>
    /// Sends the building id under "ubid" and laborId under "labor_id", plus the converted action
    /// time, to the tutorial upgrade endpoint.
    /// </summary>
    public void tutorialUpgradePoliticBuilding(string userBuildingId, string laborId, DateTime actionTime, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ubid", userBuildingId);
        options.Add("labor_id", laborId);
        options.Add("action_time", ClockTimer.getUnixTime(actionTime));
        httpCall("tutorial/upgrade", options, responder);
    }

    /// <summary>
    /// useGem is sent as the raw int the caller gives, with no range check. The action time is
    /// converted the same way as in the other tutorial calls.
    /// </summary>
    public void tutorialFinishUpgradePoliticBuilding(string userBuildingId, int useGem, DateTime actionTime, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ubid", userBuildingId);
        options.Add("use_gem", useGem);
        options.Add("action_time", ClockTimer.getUnixTime(actionTime));
        httpCall("tutorial/finish_upgrade", options, responder);
    }

    /// <summary>
    /// The resource goes out as a one-entry nested table keyed by the MoneyType's Name. For
    /// example, a type named "gold" with amount 500 gives resources = { gold: 500 }.
    /// </summary>
    public void shopBuyResources(DataModel.MoneyType moneyType, int amount, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("resources", new Hashtable{ { moneyType.Name, amount }});
        httpCall("shop/buy_resources", options, responder);
    }

    public void shopGetPackages( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("shop/get_package", options, responder);
    }

    /// <summary>
    /// Only the package id and session are sent. Which packages are valid comes from
    /// shopGetPackages, but this method does not check the id against them.
    /// </summary>
    public void shopBuyPackages(int packageId, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("package_id", packageId);
        httpCall("shop/buy_package", options, responder);
    }

    public void shopGetResourcesEx( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("shop/get_shop_resources_ex", options, responder);
    }

    /// <summary>
    /// Builds two separate one-entry tables, one for what is bought and one for what is paid. For
    /// example, buying 100 of type A for 10 of type B sends resources = { A: 100 } and
    /// pay_resources = { B: 10 }. Because the tables are separate, using the same type on both
    /// sides causes no duplicate-key error in Hashtable.Add.
    /// </summary>
    public void shopBuyResourceEx( int shopId, DataModel.MoneyType buyResoruceType, int buyAmount, DataModel.MoneyType payResourceType, int payAmount, Responder responder )
    {
        var buyResources = new Hashtable();
        buyResources.Add( buyResoruceType.Name, buyAmount);
        
        var payResources = new Hashtable();
        payResources.Add( payResourceType.Name, payAmount );
        
        var options = new Hashtable();
        options.Add( "session_id", SessionId );
        options.Add( "shop_id", shopId);
        options.Add( "resources", buyResources);
        options.Add( "pay_resources", payResources);
        httpCall("shop/buy_resources_ex", options, responder );
    }

    /// <summary>
    /// The monster id goes under "base_monster_id", not the "base_id" key that the monster
    /// endpoints use.
    /// </summary>
    public void shopBuyEvolutionItems(int monsterId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_monster_id", monsterId);
        httpCall("shop/buy_evolution_item", options, responder);
    }

    public void shopGetAutoChargeFunction( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("shop/get_autocharge_function", options, responder);
    }

    /// <summary>
    /// The integer type is passed through as given and is not checked here.
    /// </summary>
    public void shopBuyAutoChargeFunction( int type, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("type", type);
        httpCall("shop/buy_autocharge_function", options, responder);
    }

    /// <summary>
    /// Always sends the fixed values ver = 1 and ic = 1 next to the session. Callers cannot change
    /// them.
    /// </summary>
    public void getMonsters(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ver", 1);
        options.Add("ic", 1);
        httpCall("monster/get_list", options, responder);
    }

    /// <summary>
    /// Sends a fixed ver = 1, so the deck endpoint gets the same version marker as getMonsters.
    /// </summary>
    public void getDeckAll(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("ver", 1);
        httpCall("deck/get_deck_all", options, responder);
    }

    /// <summary>
    /// The caller's deck table is nested under "decks" as it is, so its keys and layout must
    /// already match what the server expects.
    /// </summary>
    public void setDecks(Hashtable deck, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("decks", deck);
        httpCall("deck/set_decks", options, responder);
    }

    /// <summary>
    /// The material ids go under "material_ids", and tutorial is sent as the int the caller passes.
    /// </summary>
    public void powerUpMonster(int monsterId, ArrayList fablicIds, int tutorial, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        options.Add("material_ids", fablicIds);
        options.Add("tutorial", tutorial);
        httpCall("monster/powerup", options, responder);
    }

    /// <summary>
    /// Evolution posts to the "monster/transform" path, naming the monster by "base_id" like the
    /// other monster endpoints.
    /// </summary>
    public void evolutionMonster(int monsterId, int tutorial, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        options.Add("tutorial", tutorial);
        httpCall("monster/transform", options, responder);
    }

    /// <summary>
    /// The deck is named by its index under "deck", and the new name is sent unchecked.
    /// </summary>
    public void setDeckName(int index, string newName, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("deck",index);
        options.Add("name", newName);
        httpCall("deck/set_name", options, responder);
    }

    /// <summary>
    /// All ids in the list are sent in one request under "monster_ids", so a single call covers
    /// many monsters.
    /// </summary>
    public void sellMonster(ArrayList sellMonsterIds, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("monster_ids", sellMonsterIds);
        httpCall("monster/sell", options, responder);
    }

    public void getMonsterCollection(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("monster/get_collection", options, responder);
    }

    /// <summary>
    /// The Responder is optional. When it is null, the ?? operator passes a lambda that ignores its
    /// result, so httpCall always gets a non-null Responder.
    /// </summary>
    public void setReadMonsterStory(Hashtable readStoryHash, Responder responder = null)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("read_monster_story_list", readStoryHash);
        // Without a responder the answer is not needed.
        httpCall("monster/set_read_monster_story", options, responder ?? (result => { }));
    }

    /// <summary>
    /// The bool is turned into an int before sending: true becomes 1 and false becomes 0.
    /// </summary>
    public void setMonsterFavorite(int userMonterId, bool isFavorite, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("user_monster_id", userMonterId);
        options.Add("favorite", (isFavorite ? 1 : 0));
        httpCall("monster/set_favorite_monster", options, responder);
    }

    public void getMonsterIncreaseInfo(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("monster/get_increase_info", options, responder);
    }

    public void getMonsterIncreaseInfoAll(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("monster/get_increase_info_all", options, responder);
    }
    
    /// <summary>
    /// Starting an increase names both the monster and the increase slot. The end and cancel calls
    /// below name the process by "increase_id" alone, so they need the same userIncreaseId.
    /// </summary>
    public void monsterIncreaseStart(int userMonterId, int userIncreaseId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("monster_id", userMonterId);
        options.Add("increase_id", userIncreaseId);
        httpCall("monster/increase_start", options, responder);
    }
    /// <summary>
    /// actionTime is a long sent as is. No conversion happens here, unlike the tutorial calls that
    /// take a DateTime.
    /// </summary>
    public void monsterIncreaseEnd(long actionTime, int userIncreaseId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("action_time", actionTime);
        options.Add("increase_id", userIncreaseId);
        httpCall("monster/increase_end", options, responder);
    }
    public void monsterIncreaseCancel(int userIncreaseId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("increase_id", userIncreaseId);
        httpCall("monster/increase_cancel", options, responder);
    }

    /// <summary>
    /// Only the base monster id is sent. The gran cost is not passed from the client.
    /// </summary>
    public void powerupMonsterGran(int id, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", id);
        httpCall("monster/powerup_by_gran", options, responder);
    }

    public void monsterGetLegends(Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("monster/get_legends", options, responder);
    }

    /// <summary>
    /// Uses the same "base_id" and "material_ids" keys as powerUpMonster, but posts to the legend
    /// transform path.
    /// </summary>
    public void monseterTransformLegend(int monsterId, ArrayList materialMonsterIds, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        options.Add("material_ids", materialMonsterIds);
        httpCall("monster/transform_legend", options, responder);
    }

    /// <summary>
    /// Legend power-up is a start and end pair. Start sends only "base_id", while end also sends a
    /// caller-supplied long action time.
    /// </summary>
    public void monsterPowerupLegendStart(int monsterId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        httpCall("monster/powerup_legend_start", options, responder);
    }

    public void monsterPowerupLegendEnd(int monsterId, long actionTime, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        options.Add("action_time", actionTime);
        httpCall("monster/powerup_legend_end", options, responder);
    }

    /// <summary>
    /// Ends recovery for one monster. The two "all" calls below send only the session and action
    /// time and name no monster.
    /// </summary>
    public void monsterRecoverLegendEnd(int monsterId, long actionTime, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("base_id", monsterId);
        options.Add("action_time", actionTime);
        httpCall("monster/recovery_legend_end", options, responder);
    }

    /// <summary>
    /// Asks for the recovery cost across monsters, using the same long action time format as
    /// monsterRecoveryLegendEndAll.
    /// </summary>
    public void monsterGetRecoveryLegendCostAll(long actionTime,Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("action_time", actionTime);
        httpCall("monster/get_recovery_legend_cost_all", options, responder);
    }


    public void monsterRecoveryLegendEndAll(long actionTime, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("action_time", actionTime);
        httpCall("monster/recovery_legend_end_all", options, responder);
    }

    public void getNotificationOptions( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("other/get_notification_options", options, responder);
    }

    /// <summary>
    /// The caller's table is nested under "input_notification_options". The request table is named
    /// requestOptions because the parameter already uses the name options.
    /// </summary>
    public void setNotificationOptions( Hashtable options, Responder responder )
    {
        var requestOptions = new Hashtable();
        requestOptions.Add("session_id", SessionId);
        requestOptions.Add("input_notification_options", options);
        httpCall("other/set_notification_options", requestOptions, responder);
    }

    public void getPaymentOptions( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("other/get_payment_options", options, responder);
    }

    /// <summary>
    /// Builds the payment table from two ints. For example, useGemNum 1 and useContinueNum 0 send
    /// input_payment_options = { use_gem: 1, use_continue: 0 }.
    /// </summary>
    public void setPaymentOptions( int useGemNum, int useContinueNum, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("input_payment_options", new Hashtable { { "use_gem", useGemNum }, { "use_continue", useContinueNum } });
        httpCall("other/set_payment_options", options, responder);
    }

    /// <summary>
    /// Sends notification, payment and local options in one request. The notification and payment
    /// tables sit under the same keys that setNotificationOptions and setPaymentOptions use.
    /// </summary>
    public void setAllOptioins( Hashtable notificationOptions, Hashtable paymentOptions, Hashtable localOptions, Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("input_notification_options", notificationOptions);
        options.Add("input_payment_options", paymentOptions);
        options.Add("local_options", localOptions);
        httpCall("other/set_options", options, responder);
    }
    
    public void getGemInfo( Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        httpCall("other/get_gem_info", options, responder);
    }


    /// <summary>
    /// battalePointCount is sent under "use_bp", and the rental flag keeps the camel-case key
    /// "isLimitedRental". The call passes null, 1, ServerType.Api and
    /// ErrorBehavior.ShowDialogOneButtonRetry to httpCall.
    /// </summary>
    public void startQuestBattle(string areaId, string stageId, int assistantId, int assistantMonsterId, int deckId, int battalePointCount, int isLimitedRental, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("area_id", areaId);
        options.Add("stage_id", stageId);
        options.Add("assistant_id", assistantId);
        options.Add("assistant_monster_id", assistantMonsterId);
        options.Add("deck_id", deckId);
        options.Add("use_bp", battalePointCount);
        options.Add("isLimitedRental", isLimitedRental);
        httpCall("battle/quest/start", options, responder, null, 1, ServerType.Api, ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// The gold, mana and gran arguments are grouped into one nested "resources" table. For
    /// example, 120, 30 and 0 become { gold: 120, mana: 30, gran: 0 }. The keys do not follow the
    /// parameter names: dragonHp goes under "now_dragon_hp", brokenParts under
    /// "breaked_bossnode_count", and resulRtatio under "result_ratio".
    /// </summary>
    public void finishQuestBattle(string areaId, string stageId, int starCount, float resulRtatio, int dragonHp, int brokenParts, int clearProcessTime ,ArrayList crystals, int gold, int mana, int gran, ArrayList useAnimaSlots, Hashtable continueData, Hashtable attackLog, Hashtable useUnitLog,  Responder responder )
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("area_id", areaId);
        options.Add("stage_id", stageId);
        options.Add("stars", starCount);
        options.Add("result_ratio", resulRtatio);
        options.Add("crystals", crystals);
        options.Add("used_anima_slots", useAnimaSlots);
        options.Add("resources", new Hashtable{{"gold",gold},{"mana",mana},{"gran",gran} });
        options.Add("continue", continueData);
        options.Add("now_dragon_hp", dragonHp);
        options.Add("breaked_bossnode_count", brokenParts);
        options.Add("attack_log", attackLog);
        options.Add("use_unit_log", useUnitLog);
        options.Add("clear_process_time", clearProcessTime);
        httpCall("battle/quest/finish", options, responder, null, 3, ServerType.Api, ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// Cancelling passes 0 and ErrorBehavior.NeglectAndSkip to httpCall, rather than the
    /// retry-dialog setting used by quest start and finish.
    /// </summary>
    public void cancelQuestBattle(string areaId, string stageId, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("area_id", areaId);
        options.Add("stage_id", stageId);
        httpCall("battle/quest/cancel", options, responder, null, 0, ServerType.Api, ErrorBehavior.NeglectAndSkip);
    }

    /// <summary>
    /// Sends the list of continuing monsters with the continue kind and deck id. The call passes 2
    /// and ErrorBehavior.Default to httpCall.
    /// </summary>
    public void continueQuestBattle(ArrayList continue_monsters, int kind, int deck_id, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("continue_monsters", continue_monsters);
        options.Add("kind", kind);
        options.Add("deck_id", deck_id);
        httpCall("battle/quest/continue_battle", options, responder, null, 2, ServerType.Api, ErrorBehavior.Default);

    }

    /// <summary>
    /// The QuestType enum is cast to int, so the server gets the enum's numeric value and not its
    /// name. The call uses NeglectAndSkip, the same behavior as cancel.
    /// </summary>
    public void syncBattlingStatus(int now_dargon_hp, Hashtable useUnitLog, PoliticQuestSettings.QuestType qtype, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("now_dragon_hp", now_dargon_hp);
        options.Add("use_unit_log", useUnitLog);
        options.Add("quest_type", (int)qtype);
        httpCall("battle/quest/sync_battling_status", options, responder, null, 4, ServerType.Api, ErrorBehavior.NeglectAndSkip);
    }

    /// <summary>
    /// Builds the same kind of table as startQuestBattle but posts to "battle/event/start". It adds
    /// "tutorial" and "isLimitedDeck" next to the rental flag and uses the same retry-dialog error
    /// behavior.
    /// </summary>
    public void startEventBattle(string areaId, string eventId, int assistantId, int assistantMonsterId, int deckId, int battalePointCount, int tutorial, int isLimitedDeck, int isLimitedRental, Responder responder)
    {
        var options = new Hashtable();
        options.Add("session_id", SessionId);
        options.Add("event_id", areaId);
        options.Add("stage_id", eventId);
        options.Add("assistant_id", assistantId);
        options.Add("assistant_monster_id", assistantMonsterId);
        options.Add("deck_id", deckId);
        options.Add("use_bp", battalePointCount);
        options.Add("tutorial", tutorial);
        options.Add("isLimitedDeck", isLimitedDeck);
        options.Add("isLimitedRental", isLimitedRental);
        httpCall("battle/event/start", options, responder, null, 1, ServerType.Api, ErrorBehavior.ShowDialogOneButtonRetry);
    }
}
