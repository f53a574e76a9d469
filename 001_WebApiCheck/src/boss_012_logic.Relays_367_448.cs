/*
 * Drives a boss's charge and breath effects as a web of relay methods, each of which copies shared
 * locals such as local_BossBase_BossBase into its node's input fields, calls the node, and calls
 * the next relay only when the node reports the matching output flag. Long chains of effect
 * creation are split by DelayFixed nodes, and each delay's In, Stop and DrivenDelay relays lead to
 * the same next step, so the chain continues from whichever of them first sees AfterDelay set. A
 * three-level state-hash cascade chooses which charge effect to create. The created body is stored
 * in one of three shared locals, and the destroy relays later read it back from there. Random-int,
 * rotation and shot-effect relays at the end hand control to other relays by number.
 */
using UnityEngine;

public partial class boss_012_logic : uScriptLogic
{
    /// <summary>
    /// Creates the effect named by its name field on the shared boss and keeps the body in
    /// local_p_breath_chg3_BossEffectBody. Relay_In_411 and Relay_In_416 destroy whatever that
    /// local holds, so a second run of this relay before either of them overwrites the reference to
    /// the first body.
    /// </summary>
    private void Relay_In_367() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_367 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_367.In(logic_uScript_BossBaseCreateBossEffect_bossBase_367, logic_uScript_BossBaseCreateBossEffect_name_367, out logic_uScript_BossBaseCreateBossEffect_effectBody_367 );
        local_p_breath_chg3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_367;


        // Only a set Out flag starts the timer in Relay_In_409. When Out is false this path ends
        // here: the chg3 body stays alive and no trigger is set.
        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_367.Out;
        if ( test == true ) {
            Relay_In_409();
        }
    }

    /// <summary>
    /// Link in the long creation chain: reached from 370, and on Out it starts the delay in
    /// Relay_In_397. The body it returns stays in its own node field and is not copied to a shared
    /// local.
    /// </summary>
    private void Relay_In_369() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_369 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_369.In(logic_uScript_BossBaseCreateBossEffect_bossBase_369, logic_uScript_BossBaseCreateBossEffect_name_369, out logic_uScript_BossBaseCreateBossEffect_effectBody_369 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_369.Out;
        if ( test == true ) {
            Relay_In_397();
        }
    }

    /// <summary>
    /// Reached from 371, continues to 369 on Out. Like every step of this chain, a false Out stops
    /// all later steps.
    /// </summary>
    private void Relay_In_370() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_370 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_370.In(logic_uScript_BossBaseCreateBossEffect_bossBase_370, logic_uScript_BossBaseCreateBossEffect_name_370, out logic_uScript_BossBaseCreateBossEffect_effectBody_370 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_370.Out;
        if ( test == true ) {
            Relay_In_369();
        }
    }

    /// <summary>
    /// Reached from 372, continues to 370 on Out.
    /// </summary>
    private void Relay_In_371() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_371 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_371.In(logic_uScript_BossBaseCreateBossEffect_bossBase_371, logic_uScript_BossBaseCreateBossEffect_name_371, out logic_uScript_BossBaseCreateBossEffect_effectBody_371 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_371.Out;
        if ( test == true ) {
            Relay_In_370();
        }
    }

    /// <summary>
    /// First creation step after the delay in Relay_In_387; continues to 371 on Out.
    /// </summary>
    private void Relay_In_372() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_372 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_372.In(logic_uScript_BossBaseCreateBossEffect_bossBase_372, logic_uScript_BossBaseCreateBossEffect_name_372, out logic_uScript_BossBaseCreateBossEffect_effectBody_372 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_372.Out;
        if ( test == true ) {
            Relay_In_371();
        }
    }

    /// <summary>
    /// Reached from 383, continues to 379 on Out.
    /// </summary>
    private void Relay_In_378() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_378 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_378.In(logic_uScript_BossBaseCreateBossEffect_bossBase_378, logic_uScript_BossBaseCreateBossEffect_name_378, out logic_uScript_BossBaseCreateBossEffect_effectBody_378 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_378.Out;
        if ( test == true ) {
            Relay_In_379();
        }
    }

    /// <summary>
    /// Reached from 378, continues to 381 on Out.
    /// </summary>
    private void Relay_In_379() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_379 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_379.In(logic_uScript_BossBaseCreateBossEffect_bossBase_379, logic_uScript_BossBaseCreateBossEffect_name_379, out logic_uScript_BossBaseCreateBossEffect_effectBody_379 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_379.Out;
        if ( test == true ) {
            Relay_In_381();
        }
    }

    /// <summary>
    /// Last creation step before the first delay: on Out it hands off to Relay_In_387 instead of
    /// creating the next effect at once.
    /// </summary>
    private void Relay_In_380() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_380 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_380.In(logic_uScript_BossBaseCreateBossEffect_bossBase_380, logic_uScript_BossBaseCreateBossEffect_name_380, out logic_uScript_BossBaseCreateBossEffect_effectBody_380 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_380.Out;
        if ( test == true ) {
            Relay_In_387();
        }
    }

    /// <summary>
    /// Reached from 379, continues to 380 on Out.
    /// </summary>
    private void Relay_In_381() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_381 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_381.In(logic_uScript_BossBaseCreateBossEffect_bossBase_381, logic_uScript_BossBaseCreateBossEffect_name_381, out logic_uScript_BossBaseCreateBossEffect_effectBody_381 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_381.Out;
        if ( test == true ) {
            Relay_In_380();
        }
    }

    /// <summary>
    /// No relay in this file calls 383. From here the chain runs 383, 378, 379, 381, 380, delay
    /// 387, then 372, 371, 370, 369, delay 397, then 390, 391, 395, 393, delay 407, then 406, 402,
    /// 398 and 400. That is seventeen effect creations in four groups separated by three delays.
    /// Removing an Out check or a delay would change how the groups are spaced in time.
    /// </summary>
    private void Relay_In_383() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_383 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_383.In(logic_uScript_BossBaseCreateBossEffect_bossBase_383, logic_uScript_BossBaseCreateBossEffect_name_383, out logic_uScript_BossBaseCreateBossEffect_effectBody_383 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_383.Out;
        if ( test == true ) {
            Relay_In_378();
        }
    }

    /// <summary>
    /// Feeds the DelayFixed node its duration, single-frame and stop-signal fields; no relay here
    /// assigns these three fields. It then forces the driven flag to true. Relay_In_372 runs within
    /// this call only if the node already reports AfterDelay. Otherwise the chain waits for
    /// Relay_DrivenDelay_387 or Relay_Stop_387 to see that flag.
    /// </summary>
    private void Relay_In_387() {
        logic_uScript_DelayFixed_uScript_DelayFixed_387.In(logic_uScript_DelayFixed_Duration_387, logic_uScript_DelayFixed_SingleFrame_387, logic_uScript_DelayFixed_StopSignal_387);
        logic_uScript_DelayFixed_DrivenDelay_387 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_387.AfterDelay;
        if ( test == true ) {
            Relay_In_372();
        }
    }

    /// <summary>
    /// Passes the same three inputs to the node's Stop instead of In. It then tests AfterDelay
    /// exactly as Relay_In_387 does, so a stop can still continue to 372 if the node reports
    /// AfterDelay afterwards.
    /// </summary>
    private void Relay_Stop_387() {
        logic_uScript_DelayFixed_uScript_DelayFixed_387.Stop(logic_uScript_DelayFixed_Duration_387, logic_uScript_DelayFixed_SingleFrame_387, logic_uScript_DelayFixed_StopSignal_387);
        logic_uScript_DelayFixed_DrivenDelay_387 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_387.AfterDelay;
        if ( test == true ) {
            Relay_In_372();
        }
    }

    /// <summary>
    /// Poll relay: unlike In and Stop, it does not force the flag. It stores the node's
    /// DrivenDelay() result there, and only when that result is true does it test AfterDelay and
    /// move on to 372.
    /// </summary>
    private void Relay_DrivenDelay_387() {
        logic_uScript_DelayFixed_DrivenDelay_387 = logic_uScript_DelayFixed_uScript_DelayFixed_387.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_387 == true) {
        if ( logic_uScript_DelayFixed_uScript_DelayFixed_387.AfterDelay == true ) {
            Relay_In_372();
        }

        }
    }

    /// <summary>
    /// First step after the delay in Relay_In_397; continues to 391 on Out.
    /// </summary>
    private void Relay_In_390() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_390 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_390.In(logic_uScript_BossBaseCreateBossEffect_bossBase_390, logic_uScript_BossBaseCreateBossEffect_name_390, out logic_uScript_BossBaseCreateBossEffect_effectBody_390 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_390.Out;
        if ( test == true ) {
            Relay_In_391();
        }
    }

    /// <summary>
    /// Reached from 390, continues to 395 on Out.
    /// </summary>
    private void Relay_In_391() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_391 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_391.In(logic_uScript_BossBaseCreateBossEffect_bossBase_391, logic_uScript_BossBaseCreateBossEffect_name_391, out logic_uScript_BossBaseCreateBossEffect_effectBody_391 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_391.Out;
        if ( test == true ) {
            Relay_In_395();
        }
    }

    /// <summary>
    /// Last creation step of the third group: on Out it starts the delay in Relay_In_407.
    /// </summary>
    private void Relay_In_393() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_393 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_393.In(logic_uScript_BossBaseCreateBossEffect_bossBase_393, logic_uScript_BossBaseCreateBossEffect_name_393, out logic_uScript_BossBaseCreateBossEffect_effectBody_393 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_393.Out;
        if ( test == true ) {
            Relay_In_407();
        }
    }

    /// <summary>
    /// Reached from 391, continues to 393 on Out.
    /// </summary>
    private void Relay_In_395() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_395 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_395.In(logic_uScript_BossBaseCreateBossEffect_bossBase_395, logic_uScript_BossBaseCreateBossEffect_name_395, out logic_uScript_BossBaseCreateBossEffect_effectBody_395 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_395.Out;
        if ( test == true ) {
            Relay_In_393();
        }
    }

    /// <summary>
    /// Same delay pattern as Relay_In_387, bridging step 369 to step 390 with its own duration,
    /// single-frame and stop-signal fields.
    /// </summary>
    private void Relay_In_397() {
        logic_uScript_DelayFixed_uScript_DelayFixed_397.In(logic_uScript_DelayFixed_Duration_397, logic_uScript_DelayFixed_SingleFrame_397, logic_uScript_DelayFixed_StopSignal_397);
        logic_uScript_DelayFixed_DrivenDelay_397 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_397.AfterDelay;
        if ( test == true ) {
            Relay_In_390();
        }
    }

    /// <summary>
    /// Stop variant of the 397 delay; it still moves on to 390 if AfterDelay is set after the stop.
    /// </summary>
    private void Relay_Stop_397() {
        logic_uScript_DelayFixed_uScript_DelayFixed_397.Stop(logic_uScript_DelayFixed_Duration_397, logic_uScript_DelayFixed_SingleFrame_397, logic_uScript_DelayFixed_StopSignal_397);
        logic_uScript_DelayFixed_DrivenDelay_397 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_397.AfterDelay;
        if ( test == true ) {
            Relay_In_390();
        }
    }

    /// <summary>
    /// Poll relay for the 397 delay. It reaches 390 only when both DrivenDelay() and AfterDelay are
    /// true.
    /// </summary>
    private void Relay_DrivenDelay_397() {
        logic_uScript_DelayFixed_DrivenDelay_397 = logic_uScript_DelayFixed_uScript_DelayFixed_397.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_397 == true) {
        if ( logic_uScript_DelayFixed_uScript_DelayFixed_397.AfterDelay == true ) {
            Relay_In_390();
        }

        }
    }

    /// <summary>
    /// Reached from 402. On Out it runs Relay_In_400, the final step.
    /// </summary>
    private void Relay_In_398() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_398 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_398.In(logic_uScript_BossBaseCreateBossEffect_bossBase_398, logic_uScript_BossBaseCreateBossEffect_name_398, out logic_uScript_BossBaseCreateBossEffect_effectBody_398 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_398.Out;
        if ( test == true ) {
            Relay_In_400();
        }
    }

    /// <summary>
    /// End of the long chain: the Out flag is not read, so nothing follows this creation.
    /// </summary>
    private void Relay_In_400() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_400 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_400.In(logic_uScript_BossBaseCreateBossEffect_bossBase_400, logic_uScript_BossBaseCreateBossEffect_name_400, out logic_uScript_BossBaseCreateBossEffect_effectBody_400 );
    }

    /// <summary>
    /// Reached from 406, continues to 398 on Out.
    /// </summary>
    private void Relay_In_402() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_402 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_402.In(logic_uScript_BossBaseCreateBossEffect_bossBase_402, logic_uScript_BossBaseCreateBossEffect_name_402, out logic_uScript_BossBaseCreateBossEffect_effectBody_402 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_402.Out;
        if ( test == true ) {
            Relay_In_398();
        }
    }

    /// <summary>
    /// First step after the delay in Relay_In_407; continues to 402 on Out.
    /// </summary>
    private void Relay_In_406() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_406 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_406.In(logic_uScript_BossBaseCreateBossEffect_bossBase_406, logic_uScript_BossBaseCreateBossEffect_name_406, out logic_uScript_BossBaseCreateBossEffect_effectBody_406 );


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_406.Out;
        if ( test == true ) {
            Relay_In_402();
        }
    }


    /// <summary>
    /// Third delay of the chain, bridging 393 to 406 in the same way as the 387 and 397 delays.
    /// </summary>
    private void Relay_In_407() {
        logic_uScript_DelayFixed_uScript_DelayFixed_407.In(logic_uScript_DelayFixed_Duration_407, logic_uScript_DelayFixed_SingleFrame_407, logic_uScript_DelayFixed_StopSignal_407);
        logic_uScript_DelayFixed_DrivenDelay_407 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_407.AfterDelay;
        if ( test == true ) {
            Relay_In_406();
        }
    }

    /// <summary>
    /// Stop variant of the 407 delay; it still moves on to 406 if AfterDelay is set after the stop.
    /// </summary>
    private void Relay_Stop_407() {
        logic_uScript_DelayFixed_uScript_DelayFixed_407.Stop(logic_uScript_DelayFixed_Duration_407, logic_uScript_DelayFixed_SingleFrame_407, logic_uScript_DelayFixed_StopSignal_407);
        logic_uScript_DelayFixed_DrivenDelay_407 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_407.AfterDelay;
        if ( test == true ) {
            Relay_In_406();
        }
    }

    /// <summary>
    /// Poll relay for the 407 delay. It reaches 406 only when both DrivenDelay() and AfterDelay are
    /// true.
    /// </summary>
    private void Relay_DrivenDelay_407() {
        logic_uScript_DelayFixed_DrivenDelay_407 = logic_uScript_DelayFixed_uScript_DelayFixed_407.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_407 == true) {
        if ( logic_uScript_DelayFixed_uScript_DelayFixed_407.AfterDelay == true ) {
            Relay_In_406();
        }

        }
    }


    private void Relay_In_409() {
        // Unlike the delays above, this one reloads its duration from local_atk4_chg_System_Single
        // on every In, Stop and DrivenDelay relay. A change to that local therefore reaches the
        // node on its next call.
        logic_uScript_DelayFixed_Duration_409 = local_atk4_chg_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_409.In(logic_uScript_DelayFixed_Duration_409, logic_uScript_DelayFixed_SingleFrame_409, logic_uScript_DelayFixed_StopSignal_409);
        logic_uScript_DelayFixed_DrivenDelay_409 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_409.AfterDelay;
        // AfterDelay and Stopped are read together but tested separately, not as if-else. If both
        // are true in one call, Relay_In_411 runs first and Relay_In_416 runs second.
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_409.Stopped;
        // Delay finished: 411 destroys the chg3 body and then, on Out, sets the boss state trigger
        // in 413.
        if ( test == true ) {
            Relay_In_411();
        }


        // Stopped path: 416 destroys the same chg3 body but sets no trigger.
        if ( test2 == true ) {

            Relay_In_416();
        }
    }

    /// <summary>
    /// Copies the duration before calling Stop, then routes AfterDelay and Stopped exactly as
    /// Relay_In_409 does.
    /// </summary>
    private void Relay_Stop_409() {
        logic_uScript_DelayFixed_Duration_409 = local_atk4_chg_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_409.Stop(logic_uScript_DelayFixed_Duration_409, logic_uScript_DelayFixed_SingleFrame_409, logic_uScript_DelayFixed_StopSignal_409);
        logic_uScript_DelayFixed_DrivenDelay_409 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_409.AfterDelay;
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_409.Stopped;
        if ( test == true ) {
            Relay_In_411();
        }


        if ( test2 == true ) {

            Relay_In_416();
        }
    }

    private void Relay_DrivenDelay_409() {
        logic_uScript_DelayFixed_Duration_409 = local_atk4_chg_System_Single;
        // The duration is copied before DrivenDelay() is called. Both branches are tested only
        // while that call returns true.
        logic_uScript_DelayFixed_DrivenDelay_409 = logic_uScript_DelayFixed_uScript_DelayFixed_409.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_409 == true) {
        if ( logic_uScript_DelayFixed_uScript_DelayFixed_409.AfterDelay == true ) {
            Relay_In_411();
        }


        if ( logic_uScript_DelayFixed_uScript_DelayFixed_409.Stopped == true ) {
            Relay_In_416();
        }

        }
    }

    /// <summary>
    /// Reads the body through local_p_breath_chg3_BossEffectBody, so it acts on whatever
    /// Relay_In_367 stored there last.
    /// </summary>
    private void Relay_In_411() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_411 = local_p_breath_chg3_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_411.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_411);

        bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_411.Out;
        // Only a set Out reaches the trigger step, so a failed destroy leaves the boss state
        // unchanged.
        if ( test == true ) {
            Relay_In_413();
        }
    }

    /// <summary>
    /// Final step of the completed-delay path: passes the shared boss with this node's name and
    /// hostOnly fields, and calls no further relay.
    /// </summary>
    private void Relay_In_413() {

        logic_uScript_BossBaseStateSetTrigger_bossBase_413 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_413.In(logic_uScript_BossBaseStateSetTrigger_bossBase_413, logic_uScript_BossBaseStateSetTrigger_name_413, logic_uScript_BossBaseStateSetTrigger_hostOnly_413);


    }

    /// <summary>
    /// Ends the stopped path after destroying the chg3 body. A stop therefore ends without the
    /// state trigger that a completed delay sets.
    /// </summary>
    private void Relay_In_416() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_416 = local_p_breath_chg3_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_416.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_416);


    }

    /// <summary>
    /// First level of a three-level state cascade. Each level copies local_statehash_System_Int32
    /// into its hash input and asks its MecanimStateIs node about its own name field. Yes at 417
    /// leads to the chg2 effect at 420, and No falls through to 432. Example: if 417 reports No and
    /// 432 reports Yes, Relay_In_435 creates the chg1 effect instead.
    /// </summary>
    private void Relay_In_417() {
        logic_uScript_MecanimStateIs_hash_417 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_417.In(logic_uScript_MecanimStateIs_hash_417, logic_uScript_MecanimStateIs_name_417, logic_uScript_MecanimStateIs_hostOnly_417);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_417.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_417.No;
        // Yes and No are tested separately, so if the node reports both, 420 runs before 432.
        if ( test == true ) {
            Relay_In_420();
        }

        if ( test2 == true ) {
            Relay_In_432();
        }
    }

    /// <summary>
    /// Creates the chg2 effect and keeps its body in local_p_breath_chg2_BossEffectBody, where
    /// Relay_In_425 and Relay_In_429 read it. On Out it starts the timer in 423.
    /// </summary>
    private void Relay_In_420() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_420 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_420.In(logic_uScript_BossBaseCreateBossEffect_bossBase_420, logic_uScript_BossBaseCreateBossEffect_name_420, out logic_uScript_BossBaseCreateBossEffect_effectBody_420 );
        local_p_breath_chg2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_420;


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_420.Out;
        if ( test == true ) {
            Relay_In_423();
        }
    }

    /// <summary>
    /// Mirrors Relay_In_409, but takes its duration from local_atk5_chg_System_Single and works on
    /// the chg2 body. AfterDelay leads to 425, which destroys the body and then sets the trigger;
    /// Stopped leads to 429, which only destroys it.
    /// </summary>
    private void Relay_In_423() {
        logic_uScript_DelayFixed_Duration_423 = local_atk5_chg_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_423.In(logic_uScript_DelayFixed_Duration_423, logic_uScript_DelayFixed_SingleFrame_423, logic_uScript_DelayFixed_StopSignal_423);
        logic_uScript_DelayFixed_DrivenDelay_423 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_423.AfterDelay;
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_423.Stopped;
        if ( test == true ) {
            Relay_In_425();
        }


        if ( test2 == true ) {

            Relay_In_429();
        }
    }

    /// <summary>
    /// Copies the atk5 duration before Stop, then routes both outputs as Relay_In_423 does,
    /// AfterDelay first.
    /// </summary>
    private void Relay_Stop_423() {
        logic_uScript_DelayFixed_Duration_423 = local_atk5_chg_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_423.Stop(logic_uScript_DelayFixed_Duration_423, logic_uScript_DelayFixed_SingleFrame_423, logic_uScript_DelayFixed_StopSignal_423);
        logic_uScript_DelayFixed_DrivenDelay_423 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_423.AfterDelay;
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_423.Stopped;
        if ( test == true ) {
            Relay_In_425();
        }


        if ( test2 == true ) {

            Relay_In_429();
        }
    }

    /// <summary>
    /// The duration is refreshed before polling. Both branches are skipped unless DrivenDelay()
    /// returns true.
    /// </summary>
    private void Relay_DrivenDelay_423() {
        logic_uScript_DelayFixed_Duration_423 = local_atk5_chg_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_423 = logic_uScript_DelayFixed_uScript_DelayFixed_423.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_423 == true) {
        if ( logic_uScript_DelayFixed_uScript_DelayFixed_423.AfterDelay == true ) {
            Relay_In_425();
        }


        if ( logic_uScript_DelayFixed_uScript_DelayFixed_423.Stopped == true ) {
            Relay_In_429();
        }

        }
    }

    /// <summary>
    /// Destroys the body saved by Relay_In_420. On Out it continues to the trigger step in 427.
    /// </summary>
    private void Relay_In_425() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_425 = local_p_breath_chg2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_425.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_425);

        bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_425.Out;
        if ( test == true ) {
            Relay_In_427();
        }
    }

    /// <summary>
    /// Last step of the chg2 path after a completed delay: sets the trigger from this node's name
    /// and hostOnly fields and calls no further relay.
    /// </summary>
    private void Relay_In_427() {

        logic_uScript_BossBaseStateSetTrigger_bossBase_427 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_427.In(logic_uScript_BossBaseStateSetTrigger_bossBase_427, logic_uScript_BossBaseStateSetTrigger_name_427, logic_uScript_BossBaseStateSetTrigger_hostOnly_427);


    }

    /// <summary>
    /// Stopped path for chg2: destroys the body and sets no trigger.
    /// </summary>
    private void Relay_In_429() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_429 = local_p_breath_chg2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_429.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_429);


    }

    /// <summary>
    /// Second level of the cascade, reached only on No from 417. It uses the same state hash with
    /// its own name field. Yes creates chg1 at 435, and No falls through to the third level at 448.
    /// </summary>
    private void Relay_In_432() {
        logic_uScript_MecanimStateIs_hash_432 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.In(logic_uScript_MecanimStateIs_hash_432, logic_uScript_MecanimStateIs_name_432, logic_uScript_MecanimStateIs_hostOnly_432);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.No;
        if ( test == true ) {
            Relay_In_435();
        }

        if ( test2 == true ) {
            Relay_In_448();
        }
    }

    /// <summary>
    /// Creates the chg1 effect and stores it in local_p_breath_chg1_BossEffectBody, which
    /// Relay_In_436 and Relay_In_437 later destroy. On Out it hands control to Relay_In_919.
    /// </summary>
    private void Relay_In_435() {
        logic_uScript_BossBaseCreateBossEffect_bossBase_435 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_435.In(logic_uScript_BossBaseCreateBossEffect_bossBase_435, logic_uScript_BossBaseCreateBossEffect_name_435, out logic_uScript_BossBaseCreateBossEffect_effectBody_435 );
        local_p_breath_chg1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_435;


        bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_435.Out;
        if ( test == true ) {
            Relay_In_919();
        }
    }

    /// <summary>
    /// Destroys the body held in local_p_breath_chg1_BossEffectBody, so it depends on Relay_In_435
    /// having stored one. On Out it continues to Relay_In_920.
    /// </summary>
    private void Relay_In_436() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_436 = local_p_breath_chg1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_436.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_436);

        bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_436.Out;
        if ( test == true ) {
            Relay_In_920();
        }
    }

    /// <summary>
    /// Destroys the same chg1 body as 436 but calls no further relay.
    /// </summary>
    private void Relay_In_437() {

        logic_uScript_BossBaseDestroyBossEffect_effectBody_437 = local_p_breath_chg1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_437.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_437);


    }

    /// <summary>
    /// Draws a random int from the node's Min and Max fields and stores it in
    /// local_439_System_Int32. On Out it moves on to the comparison in 440.
    /// </summary>
    private void Relay_In_438() {
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_438.In(logic_uScriptAct_SetRandomInt_Min_438, logic_uScriptAct_SetRandomInt_Max_438, out logic_uScriptAct_SetRandomInt_TargetInt_438 );
        local_439_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_438;


        bool test = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_438.Out;
        if ( test == true ) {
            Relay_In_440();
        }
    }

    private void Relay_In_440() {
        // Compares the stored random value with the node's B field.
        logic_uScriptCon_CompareInt_A_440 = (int)(local_439_System_Int32);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_440.In(logic_uScriptCon_CompareInt_A_440, logic_uScriptCon_CompareInt_B_440);


        // GreaterThan leads to 921 and LessThanOrEqualTo leads to 925. They are tested separately,
        // so each true output runs its own relay, 921 first.
        bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_440.GreaterThan;
        bool test2 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_440.LessThanOrEqualTo;
        if ( test == true ) {
            Relay_In_921();
        }


        if ( test2 == true ) {

            Relay_In_925();
        }
    }

    /// <summary>
    /// Turns the shared boss toward local_move_south_position_UnityEngine_Vector3 at
    /// local_turn_rot_speed_System_Single, also passing the node's permissible, linear and
    /// stopSignals fields. It forces the driven flag to true, and Relay_SendSignal_451 runs in this
    /// call only if the node reports Immediate.
    /// </summary>
    private void Relay_In_441() {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_turn_rot_speed_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441, logic_uScript_BossBaseRotateByDirectionTo_to0_441, logic_uScript_BossBaseRotateByDirectionTo_speed0_441, logic_uScript_BossBaseRotateByDirectionTo_permissible0_441, logic_uScript_BossBaseRotateByDirectionTo_linear0_441, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_441);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = true;
        bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Immediate;
        if ( test == true ) {
            Relay_SendSignal_451();
        }
    }

    /// <summary>
    /// Refreshes the same three inputs before calling Cancel. A cancel can still reach
    /// Relay_SendSignal_451 if Immediate is set afterwards.
    /// </summary>
    private void Relay_Cancel_441() {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_turn_rot_speed_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441, logic_uScript_BossBaseRotateByDirectionTo_to0_441, logic_uScript_BossBaseRotateByDirectionTo_speed0_441, logic_uScript_BossBaseRotateByDirectionTo_permissible0_441, logic_uScript_BossBaseRotateByDirectionTo_linear0_441, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_441);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = true;
        bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Immediate;
        if ( test == true ) {
            Relay_SendSignal_451();
        }
    }

    /// <summary>
    /// Copies the inputs as the In and Cancel relays do, then stores Driven() in the flag. It tests
    /// Immediate only while that flag is true.
    /// </summary>
    private void Relay_Driven_441() {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_turn_rot_speed_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_441 == true) {
        if ( logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Immediate == true ) {
            Relay_SendSignal_451();
        }

        }
    }


    /// <summary>
    /// Launches a shot model effect from the shared boss toward local_center_UnityEngine_Vector3,
    /// using the node's model, effect, node-name and speed fields. The endTime output is written to
    /// the node's field, and no further relay is called.
    /// </summary>
    private void Relay_In_444() {
        logic_uScript_BossBaseCreateShotModelEffect_bossBase_444 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateShotModelEffect_target_444 = local_center_UnityEngine_Vector3;
        logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_444.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_444, logic_uScript_BossBaseCreateShotModelEffect_modelname_444, logic_uScript_BossBaseCreateShotModelEffect_effectname_444, logic_uScript_BossBaseCreateShotModelEffect_nodeName_444, logic_uScript_BossBaseCreateShotModelEffect_target_444, logic_uScript_BossBaseCreateShotModelEffect_speed_444, out logic_uScript_BossBaseCreateShotModelEffect_endTime_444);
    }

    /// <summary>
    /// Third level of the cascade, reached only after No at both 417 and 432. Yes leads to
    /// Relay_In_457 and No leads to Relay_In_453.
    /// </summary>
    private void Relay_In_448()
    {
        logic_uScript_MecanimStateIs_hash_448 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_448.In(logic_uScript_MecanimStateIs_hash_448, logic_uScript_MecanimStateIs_name_448, logic_uScript_MecanimStateIs_hostOnly_448);
        // As in the other levels, Yes and No are tested separately, so if the node reports both,
        // 457 runs before 453.
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_448.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_448.No;
        if (test == true)
        {
            Relay_In_457();
        }

        if (test2 == true)
        {
            Relay_In_453();
        }
    }
}
