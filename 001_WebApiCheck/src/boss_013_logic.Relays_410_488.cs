/*
 * Continues a boss decision tree in which each Relay method copies shared local_ fields into one
 * uScript node's input fields, calls that node, reads the node's output flags and then directly
 * calls the next Relay. A ladder of Mecanim state tests starts at Relay_In_447 and falls through
 * 415, 451, 459, 468, 473 and 479 on each No. A Yes along the way leads to a signal, to a rotation
 * toward a stored position, to a random east-or-west turn, to a delayed trigger or to a chain
 * defined outside this file. Rotation and delay nodes also have Cancel or Stop relays and Driven
 * or DrivenDelay relays. These share the same input fields and a bool flag with In, so a started
 * action can be polled by a later call. Separate chains wait a number of frames and then create a
 * named boss effect. Every relay reads the locals when it is called, so the locals must hold
 * current values before a chain is entered.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Last link of the two-signal chain started by Relay_SendSignal_411. It sends signalName_410
    /// to objectToSignal_410 and does not continue to any other relay.
    /// </summary>
    private void Relay_SendSignal_410()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_410.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_410,
                                                         logic_uScriptAct_SendSignal_signalName_410 );
    }

    /// <summary>
    /// Sends its own signal first and sends the second one, via Relay_SendSignal_410, only after
    /// that, so the two signals always go out in this order.
    /// </summary>
    private void Relay_SendSignal_411()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_411.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_411,
                                                         logic_uScriptAct_SendSignal_signalName_411 );
        // The second signal depends on the node's Out flag. If the first SendSignal does not
        // report Out, Relay_SendSignal_410 is skipped.
        bool test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_411.Out;
        if ( test_0 == true )
        {
            Relay_SendSignal_410();
        }
    }

    /// <summary>
    /// Second rung of the state ladder, reached when Relay_In_447 reports No. A Yes goes to the
    /// change_on branch in Relay_In_417, and a No moves down to the next test in Relay_In_451.
    /// </summary>
    private void Relay_In_415()
    {
        // The hash is re-read from local_statehash on every call, so the test sees whatever value
        // the local holds now rather than the value from an earlier pass.
        logic_uScript_MecanimStateIs_hash_415 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.In( logic_uScript_MecanimStateIs_hash_415,
                                                                   logic_uScript_MecanimStateIs_name_415,
                                                                   logic_uScript_MecanimStateIs_hostOnly_415 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.No;
        // Yes and No are tested independently rather than with else. If a node ever set both, the
        // Yes branch would run to completion first and then the No branch would run.
        if ( test_0 == true )
        {
            Relay_In_417();
        }
        if ( test_1 == true )
        {
            Relay_In_451();
        }
    }

    /// <summary>
    /// Chooses how to turn. When local_change_on is true the boss turns toward the south position
    /// at a computed speed. When it is false, a random number picks east or west.
    /// </summary>
    private void Relay_In_417()
    {
        // Only local_change_on decides this branch. The same flag is read again by Relay_In_454
        // with different targets, so changing its meaning affects both places.
        logic_uScriptCon_CompareBool_Bool_417 = local_change_on_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_417.In( logic_uScriptCon_CompareBool_Bool_417 );
        bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_417.True;
        bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_417.False;
        if ( test_0 == true )
        {
            Relay_In_423();
        }
        if ( test_1 == true )
        {
            Relay_In_427();
        }
    }

    /// <summary>
    /// Starts the rotation toward local_move_south_position using the speed that Relay_In_423 has
    /// just stored in local_426. The permissible, linear and stopSignals inputs are passed exactly
    /// as the fields hold them.
    /// </summary>
    private void Relay_In_421()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_421 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_421 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_421 = local_426_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_421
            .In( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_421,
                logic_uScript_BossBaseRotateByDirectionTo_to0_421,
                logic_uScript_BossBaseRotateByDirectionTo_speed0_421,
                logic_uScript_BossBaseRotateByDirectionTo_permissible0_421,
                logic_uScript_BossBaseRotateByDirectionTo_linear0_421,
                logic_uScript_BossBaseRotateByDirectionTo_stopSignals_421 );
        // The flag is set true after the call, whatever the node did. Relay_Driven_421 later
        // replaces it with the node's own Driven() result.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_421 = true;
    }

    /// <summary>
    /// Cancel receives the same freshly copied boss, target and speed as In, so the node is told to
    /// stop the same rotation it was asked to start.
    /// </summary>
    private void Relay_Cancel_421()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_421 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_421 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_421 = local_426_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_421
            .Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_421,
                    logic_uScript_BossBaseRotateByDirectionTo_to0_421,
                    logic_uScript_BossBaseRotateByDirectionTo_speed0_421,
                    logic_uScript_BossBaseRotateByDirectionTo_permissible0_421,
                    logic_uScript_BossBaseRotateByDirectionTo_linear0_421,
                    logic_uScript_BossBaseRotateByDirectionTo_stopSignals_421 );
        logic_uScript_BossBaseRotateByDirectionTo_Driven_421 = true;
    }

    /// <summary>
    /// Polls the running rotation. It refreshes the three inputs from the locals first, so a change
    /// to local_BossBase, the south position or local_426 between calls is visible to the node
    /// before Driven() is asked.
    /// </summary>
    private void Relay_Driven_421()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_421 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_421 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_421 = local_426_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_421 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_421.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_421 == true )
        {
        }
    }

    /// <summary>
    /// Asks the node for a rotation speed from local_BossBase toward the south position, then hands
    /// off to Relay_In_421, which performs the turn.
    /// </summary>
    private void Relay_In_423()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_423 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_to0_423 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_423
            .In( logic_uScript_BossBaseGetRotateSpeed_bossBase_423,
                logic_uScript_BossBaseGetRotateSpeed_to0_423,
                out logic_uScript_BossBaseGetRotateSpeed_speed_423 );
        // The speed must land in local_426 before Relay_In_421 runs, because that relay reads
        // local_426 and not the out field. Swapping these steps would start the turn with the
        // previous speed.
        local_426_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_423;
        bool test_0 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_423.Out;
        // The rotation starts only if the speed node reports Out. Without it, local_426 is still
        // updated but no turn is started.
        if ( test_0 == true )
        {
            Relay_In_421();
        }
    }

    /// <summary>
    /// Random branch of Relay_In_417. It draws an integer between Min_427 and Max_427 as the node
    /// defines that range and stores the value for Relay_In_430.
    /// </summary>
    private void Relay_In_427()
    {
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_427
            .In( logic_uScriptAct_SetRandomInt_Min_427, logic_uScriptAct_SetRandomInt_Max_427, out logic_uScriptAct_SetRandomInt_TargetInt_427 );
        // The draw is kept in local_429 so that Relay_In_430 compares this exact value. A second
        // draw would not match the one just made.
        local_429_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_427;
        bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_427.Out;
        if ( test_0 == true )
        {
            Relay_In_430();
        }
    }

    /// <summary>
    /// Splits on the random value against the fixed B_430. For example, if the draw is 3 and B is
    /// 2, GreaterThan is set and the east branch (436) runs. If the draw is 2, LessThanOrEqualTo is
    /// set and the west branch (442) runs.
    /// </summary>
    private void Relay_In_430()
    {
        logic_uScriptCon_CompareInt_A_430 = local_429_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_430.In( logic_uScriptCon_CompareInt_A_430,
                                                                 logic_uScriptCon_CompareInt_B_430 );
        bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_430.GreaterThan;
        bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_430.LessThanOrEqualTo;
        // LessThanOrEqualTo covers equality, so a draw equal to B always goes west.
        if ( test_0 == true )
        {
            Relay_In_436();
        }
        if ( test_1 == true )
        {
            Relay_In_442();
        }
    }

    /// <summary>
    /// Performs the east turn toward local_move_east_position using local_433, which Relay_In_436
    /// filled just before calling this relay.
    /// </summary>
    private void Relay_In_435()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_435 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_435 = local_move_east_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_435 = local_433_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_435
            .In( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_435,
                logic_uScript_BossBaseRotateByDirectionTo_to0_435,
                logic_uScript_BossBaseRotateByDirectionTo_speed0_435,
                logic_uScript_BossBaseRotateByDirectionTo_permissible0_435,
                logic_uScript_BossBaseRotateByDirectionTo_linear0_435,
                logic_uScript_BossBaseRotateByDirectionTo_stopSignals_435 );
        // As with the other rotations, the flag is forced true here and only Relay_Driven_435 sets
        // it from the node.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_435 = true;
    }

    /// <summary>
    /// Cancels the east rotation with the same inputs that In used.
    /// </summary>
    private void Relay_Cancel_435()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_435 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_435 = local_move_east_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_435 = local_433_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_435
            .Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_435,
                    logic_uScript_BossBaseRotateByDirectionTo_to0_435,
                    logic_uScript_BossBaseRotateByDirectionTo_speed0_435,
                    logic_uScript_BossBaseRotateByDirectionTo_permissible0_435,
                    logic_uScript_BossBaseRotateByDirectionTo_linear0_435,
                    logic_uScript_BossBaseRotateByDirectionTo_stopSignals_435 );
        logic_uScript_BossBaseRotateByDirectionTo_Driven_435 = true;
    }

    /// <summary>
    /// Polls the east rotation after reloading its inputs from the locals.
    /// </summary>
    private void Relay_Driven_435()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_435 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_435 = local_move_east_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_435 = local_433_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_435 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_435.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_435 == true )
        {
        }
    }

    /// <summary>
    /// Computes the speed toward the east position and stores it in local_433 before starting the
    /// turn in Relay_In_435.
    /// </summary>
    private void Relay_In_436()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_436 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_to0_436 = local_move_east_position_UnityEngine_Vector3;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_436
            .In( logic_uScript_BossBaseGetRotateSpeed_bossBase_436,
                logic_uScript_BossBaseGetRotateSpeed_to0_436,
                out logic_uScript_BossBaseGetRotateSpeed_speed_436 );
        // The copy must precede Relay_In_435, which reads local_433.
        local_433_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_436;
        bool test_0 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_436.Out;
        if ( test_0 == true )
        {
            Relay_In_435();
        }
    }

    /// <summary>
    /// Performs the west turn toward local_move_west_position at the speed in local_439, which
    /// Relay_In_442 supplies.
    /// </summary>
    private void Relay_In_441()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_west_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_439_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441
            .In( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441,
                logic_uScript_BossBaseRotateByDirectionTo_to0_441,
                logic_uScript_BossBaseRotateByDirectionTo_speed0_441,
                logic_uScript_BossBaseRotateByDirectionTo_permissible0_441,
                logic_uScript_BossBaseRotateByDirectionTo_linear0_441,
                logic_uScript_BossBaseRotateByDirectionTo_stopSignals_441 );
        // The flag is forced true after In. Relay_Driven_441 later replaces it with the node's
        // report.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = true;
    }

    /// <summary>
    /// Cancels the west rotation with the same inputs that In used.
    /// </summary>
    private void Relay_Cancel_441()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_west_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_439_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441
            .Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441,
                    logic_uScript_BossBaseRotateByDirectionTo_to0_441,
                    logic_uScript_BossBaseRotateByDirectionTo_speed0_441,
                    logic_uScript_BossBaseRotateByDirectionTo_permissible0_441,
                    logic_uScript_BossBaseRotateByDirectionTo_linear0_441,
                    logic_uScript_BossBaseRotateByDirectionTo_stopSignals_441 );
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = true;
    }

    /// <summary>
    /// Polls the west rotation after refreshing the boss, target and speed from the locals.
    /// </summary>
    private void Relay_Driven_441()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_441 = local_move_west_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = local_439_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_441.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_441 == true )
        {
        }
    }

    /// <summary>
    /// West counterpart of Relay_In_436. It computes the speed into local_439 and then starts
    /// Relay_In_441 when Out is set.
    /// </summary>
    private void Relay_In_442()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_442 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_to0_442 = local_move_west_position_UnityEngine_Vector3;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_442
            .In( logic_uScript_BossBaseGetRotateSpeed_bossBase_442,
                logic_uScript_BossBaseGetRotateSpeed_to0_442,
                out logic_uScript_BossBaseGetRotateSpeed_speed_442 );
        // Stored before the call to Relay_In_441, which reads local_439.
        local_439_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_442;
        bool test_0 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_442.Out;
        if ( test_0 == true )
        {
            Relay_In_441();
        }
    }

    /// <summary>
    /// Top rung of the state ladder. A Yes sends signal 449 and stops. A No drops through to
    /// Relay_In_415, and from there down the remaining tests.
    /// </summary>
    private void Relay_In_447()
    {
        // Like every rung, it reads the shared local_statehash, so all tests in one pass compare
        // the same hash unless a branch changes it.
        logic_uScript_MecanimStateIs_hash_447 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_447.In( logic_uScript_MecanimStateIs_hash_447,
                                                                   logic_uScript_MecanimStateIs_name_447,
                                                                   logic_uScript_MecanimStateIs_hostOnly_447 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_447.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_447.No;
        if ( test_0 == true )
        {
            Relay_SendSignal_449();
        }
        if ( test_1 == true )
        {
            Relay_In_415();
        }
    }

    /// <summary>
    /// Endpoint for a Yes at Relay_In_447. It sends signalName_449 to objectToSignal_449 and
    /// continues nowhere.
    /// </summary>
    private void Relay_SendSignal_449()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_449.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_449,
                                                         logic_uScriptAct_SendSignal_signalName_449 );
    }

    /// <summary>
    /// Third rung, reached on a No at Relay_In_415. A Yes goes to the change_on test in
    /// Relay_In_454, and a No continues to Relay_In_459.
    /// </summary>
    private void Relay_In_451()
    {
        logic_uScript_MecanimStateIs_hash_451 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_451.In( logic_uScript_MecanimStateIs_hash_451,
                                                                   logic_uScript_MecanimStateIs_name_451,
                                                                   logic_uScript_MecanimStateIs_hostOnly_451 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_451.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_451.No;
        if ( test_0 == true )
        {
            Relay_In_454();
        }
        if ( test_1 == true )
        {
            Relay_In_459();
        }
    }

    /// <summary>
    /// Same change_on test as Relay_In_417, but its outcomes lead to Relay_In_817 and Relay_In_818
    /// instead of the south or random turn.
    /// </summary>
    private void Relay_In_454()
    {
        logic_uScriptCon_CompareBool_Bool_454 = local_change_on_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_454.In( logic_uScriptCon_CompareBool_Bool_454 );
        bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_454.True;
        bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_454.False;
        if ( test_0 == true )
        {
            Relay_In_817();
        }
        if ( test_1 == true )
        {
            Relay_In_818();
        }
    }

    /// <summary>
    /// Fourth rung. A Yes turns the boss south through Relay_In_467, and a No moves on to
    /// Relay_In_468.
    /// </summary>
    private void Relay_In_459()
    {
        logic_uScript_MecanimStateIs_hash_459 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_459.In( logic_uScript_MecanimStateIs_hash_459,
                                                                   logic_uScript_MecanimStateIs_name_459,
                                                                   logic_uScript_MecanimStateIs_hostOnly_459 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_459.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_459.No;
        if ( test_0 == true )
        {
            Relay_In_467();
        }
        if ( test_1 == true )
        {
            Relay_In_468();
        }
    }

    /// <summary>
    /// Second south rotation. It uses its own speed local_464, kept apart from local_426, so the
    /// two south chains do not overwrite each other's speed.
    /// </summary>
    private void Relay_In_466()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_466 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_466 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_466 = local_464_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_466
            .In( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_466,
                logic_uScript_BossBaseRotateByDirectionTo_to0_466,
                logic_uScript_BossBaseRotateByDirectionTo_speed0_466,
                logic_uScript_BossBaseRotateByDirectionTo_permissible0_466,
                logic_uScript_BossBaseRotateByDirectionTo_linear0_466,
                logic_uScript_BossBaseRotateByDirectionTo_stopSignals_466 );
        // Forced true after In. Relay_Driven_466 later sets it from the node.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_466 = true;
    }

    /// <summary>
    /// Cancels this south rotation with the same inputs that In used.
    /// </summary>
    private void Relay_Cancel_466()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_466 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_466 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_466 = local_464_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_466
            .Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_466,
                    logic_uScript_BossBaseRotateByDirectionTo_to0_466,
                    logic_uScript_BossBaseRotateByDirectionTo_speed0_466,
                    logic_uScript_BossBaseRotateByDirectionTo_permissible0_466,
                    logic_uScript_BossBaseRotateByDirectionTo_linear0_466,
                    logic_uScript_BossBaseRotateByDirectionTo_stopSignals_466 );
        logic_uScript_BossBaseRotateByDirectionTo_Driven_466 = true;
    }

    /// <summary>
    /// Polls the rotation started by Relay_In_466 after reloading its inputs.
    /// </summary>
    private void Relay_Driven_466()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_466 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_466 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_466 = local_464_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_466 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_466.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_466 == true )
        {
        }
    }

    /// <summary>
    /// Computes the south speed into local_464 and then starts Relay_In_466 if Out is set.
    /// </summary>
    private void Relay_In_467()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_467 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_to0_467 = local_move_south_position_UnityEngine_Vector3;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_467
            .In( logic_uScript_BossBaseGetRotateSpeed_bossBase_467,
                logic_uScript_BossBaseGetRotateSpeed_to0_467,
                out logic_uScript_BossBaseGetRotateSpeed_speed_467 );
        // Must happen before Relay_In_466, which reads local_464.
        local_464_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_467;
        bool test_0 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_467.Out;
        if ( test_0 == true )
        {
            Relay_In_466();
        }
    }

    /// <summary>
    /// Fifth rung. A Yes sends signal 470 and ends, and a No continues to Relay_In_473.
    /// </summary>
    private void Relay_In_468()
    {
        logic_uScript_MecanimStateIs_hash_468 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.In( logic_uScript_MecanimStateIs_hash_468,
                                                                   logic_uScript_MecanimStateIs_name_468,
                                                                   logic_uScript_MecanimStateIs_hostOnly_468 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.No;
        if ( test_0 == true )
        {
            Relay_SendSignal_470();
        }
        if ( test_1 == true )
        {
            Relay_In_473();
        }
    }

    /// <summary>
    /// Endpoint for a Yes at Relay_In_468. It sends signalName_470 and continues nowhere.
    /// </summary>
    private void Relay_SendSignal_470()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_470.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_470,
                                                         logic_uScriptAct_SendSignal_signalName_470 );
    }

    /// <summary>
    /// Sixth rung. A Yes starts a timed wait in Relay_In_474 that ends in a state trigger, and a No
    /// continues to Relay_In_479.
    /// </summary>
    private void Relay_In_473()
    {
        logic_uScript_MecanimStateIs_hash_473 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_473.In( logic_uScript_MecanimStateIs_hash_473,
                                                                   logic_uScript_MecanimStateIs_name_473,
                                                                   logic_uScript_MecanimStateIs_hostOnly_473 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_473.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_473.No;
        if ( test_0 == true )
        {
            Relay_In_474();
        }
        if ( test_1 == true )
        {
            Relay_In_479();
        }
    }

    /// <summary>
    /// Starts a fixed delay whose duration comes from local_tail_loop at call time. When the node
    /// reports AfterDelay, Relay_In_477 sets the trigger.
    /// </summary>
    private void Relay_In_474()
    {
        logic_uScript_DelayFixed_Duration_474 = local_tail_loop_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_474.In( logic_uScript_DelayFixed_Duration_474,
                                                           logic_uScript_DelayFixed_SingleFrame_474,
                                                           logic_uScript_DelayFixed_StopSignal_474 );
        // Forced true after In. Relay_DrivenDelay_474 later replaces it with the node's own
        // answer.
        logic_uScript_DelayFixed_DrivenDelay_474 = true;
        // The trigger fires during this call only if the node already reports AfterDelay.
        // Otherwise the completion is picked up by Relay_DrivenDelay_474.
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_474.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_477();
        }
    }

    /// <summary>
    /// Stops the delay with the same inputs. If the node still reports AfterDelay afterward,
    /// Relay_In_477 runs from here as well.
    /// </summary>
    private void Relay_Stop_474()
    {
        logic_uScript_DelayFixed_Duration_474 = local_tail_loop_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_474.Stop( logic_uScript_DelayFixed_Duration_474,
                                                             logic_uScript_DelayFixed_SingleFrame_474,
                                                             logic_uScript_DelayFixed_StopSignal_474 );
        logic_uScript_DelayFixed_DrivenDelay_474 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_474.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_477();
        }
    }

    /// <summary>
    /// Polls the delay. It reloads the duration from local_tail_loop first, so a changed value
    /// reaches the node before DrivenDelay() is asked.
    /// </summary>
    private void Relay_DrivenDelay_474()
    {
        logic_uScript_DelayFixed_Duration_474 = local_tail_loop_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_474 = logic_uScript_DelayFixed_uScript_DelayFixed_474.DrivenDelay();
        // Both conditions must hold. A DrivenDelay() of true without AfterDelay, or the reverse,
        // does not fire the trigger.
        if ( ( logic_uScript_DelayFixed_DrivenDelay_474 == true ) && ( logic_uScript_DelayFixed_uScript_DelayFixed_474.AfterDelay == true ) )
        {
            Relay_In_477();
        }
    }

    /// <summary>
    /// End of the delayed branch. It sets the state trigger named name_477 on local_BossBase, with
    /// hostOnly_477 as stored, and calls nothing further.
    /// </summary>
    private void Relay_In_477()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_477 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_477
            .In( logic_uScript_BossBaseStateSetTrigger_bossBase_477,
                logic_uScript_BossBaseStateSetTrigger_name_477,
                logic_uScript_BossBaseStateSetTrigger_hostOnly_477 );
    }

    /// <summary>
    /// Last rung in this file. A Yes sends signal 495, and a No hands off to Relay_In_497.
    /// </summary>
    private void Relay_In_479()
    {
        logic_uScript_MecanimStateIs_hash_479 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_479.In( logic_uScript_MecanimStateIs_hash_479,
                                                                   logic_uScript_MecanimStateIs_name_479,
                                                                   logic_uScript_MecanimStateIs_hostOnly_479 );
        bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_479.Yes;
        bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_479.No;
        if ( test_0 == true )
        {
            Relay_SendSignal_495();
        }
        if ( test_1 == true )
        {
            Relay_In_497();
        }
    }

    /// <summary>
    /// Creates the boss effect named name_480 on local_BossBase and continues to Relay_In_1691 when
    /// Out is set.
    /// </summary>
    private void Relay_In_480()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_480 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_480
            .In( logic_uScript_BossBaseCreateBossEffect_bossBase_480,
                logic_uScript_BossBaseCreateBossEffect_name_480,
                out logic_uScript_BossBaseCreateBossEffect_effectBody_480 );
        // The created body stays in effectBody_480 and is not copied to any local here, so only
        // code that reads that field can use it.
        bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_480.Out;
        if ( test_0 == true )
        {
            Relay_In_1691();
        }
    }

    /// <summary>
    /// Effect step reached from the 485 delay. It creates name_481 on the boss and then calls
    /// Relay_In_1690.
    /// </summary>
    private void Relay_In_481()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_481 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_481
            .In( logic_uScript_BossBaseCreateBossEffect_bossBase_481,
                logic_uScript_BossBaseCreateBossEffect_name_481,
                out logic_uScript_BossBaseCreateBossEffect_effectBody_481 );
        bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_481.Out;
        if ( test_0 == true )
        {
            Relay_In_1690();
        }
    }

    /// <summary>
    /// Effect step reached from the 488 delay. It creates name_482 and then calls Relay_In_1692.
    /// </summary>
    private void Relay_In_482()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_482 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482
            .In( logic_uScript_BossBaseCreateBossEffect_bossBase_482,
                logic_uScript_BossBaseCreateBossEffect_name_482,
                out logic_uScript_BossBaseCreateBossEffect_effectBody_482 );
        bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482.Out;
        if ( test_0 == true )
        {
            Relay_In_1692();
        }
    }

    /// <summary>
    /// Routes on the text in local_signal. When it matches B_484, a frame delay leads to effect
    /// 481. Any other text goes to Relay_In_560.
    /// </summary>
    private void Relay_In_484()
    {
        // The comparison uses local_signal as it stands at call time, so the local has to be set
        // before this relay is entered.
        logic_uScriptCon_CompareString_A_484 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_484.In( logic_uScriptCon_CompareString_A_484,
                                                                       logic_uScriptCon_CompareString_B_484 );
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_484.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_484.Different;
        if ( test_0 == true )
        {
            Relay_In_485();
        }
        if ( test_1 == true )
        {
            Relay_In_560();
        }
    }

    /// <summary>
    /// Starts a frame-based delay before effect 481. Duration, Fps, SingleFrame and StopSignal are
    /// passed as the fields hold them, because no relay here copies a local into them.
    /// </summary>
    private void Relay_In_485()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485
            .In( logic_uScript_DelayFixedFrame_Duration_485,
                logic_uScript_DelayFixedFrame_Fps_485,
                logic_uScript_DelayFixedFrame_SingleFrame_485,
                logic_uScript_DelayFixedFrame_StopSignal_485 );
        // Forced true after In. Relay_DrivenDelay_485 later replaces it with the node's report.
        logic_uScript_DelayFixedFrame_DrivenDelay_485 = true;
        // Effect 481 is created during this call only if the node already reports AfterDelay.
        // Otherwise Relay_DrivenDelay_485 picks up the completion.
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_481();
        }
    }

    /// <summary>
    /// Stops the frame delay with its stored inputs. If AfterDelay is still set afterward, effect
    /// 481 is created from here as well.
    /// </summary>
    private void Relay_Stop_485()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485
            .Stop( logic_uScript_DelayFixedFrame_Duration_485,
                  logic_uScript_DelayFixedFrame_Fps_485,
                  logic_uScript_DelayFixedFrame_SingleFrame_485,
                  logic_uScript_DelayFixedFrame_StopSignal_485 );
        logic_uScript_DelayFixedFrame_DrivenDelay_485 = true;
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_481();
        }
    }

    /// <summary>
    /// Polls the frame delay without refreshing any input, unlike Relay_DrivenDelay_474. The effect
    /// follows only when DrivenDelay() and AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_485()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_485 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485.DrivenDelay();
        if ( ( logic_uScript_DelayFixedFrame_DrivenDelay_485 == true )
            && ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_485.AfterDelay == true ) )
        {
            Relay_In_481();
        }
    }

    /// <summary>
    /// Frame delay that leads to effect 480, with inputs taken from its fields as stored.
    /// </summary>
    private void Relay_In_487()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487
            .In( logic_uScript_DelayFixedFrame_Duration_487,
                logic_uScript_DelayFixedFrame_Fps_487,
                logic_uScript_DelayFixedFrame_SingleFrame_487,
                logic_uScript_DelayFixedFrame_StopSignal_487 );
        // Forced true after In. Relay_DrivenDelay_487 sets it from the node.
        logic_uScript_DelayFixedFrame_DrivenDelay_487 = true;
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_480();
        }
    }

    /// <summary>
    /// Stops this delay. Effect 480 still follows if the node reports AfterDelay afterward.
    /// </summary>
    private void Relay_Stop_487()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487
            .Stop( logic_uScript_DelayFixedFrame_Duration_487,
                  logic_uScript_DelayFixedFrame_Fps_487,
                  logic_uScript_DelayFixedFrame_SingleFrame_487,
                  logic_uScript_DelayFixedFrame_StopSignal_487 );
        logic_uScript_DelayFixedFrame_DrivenDelay_487 = true;
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_480();
        }
    }

    /// <summary>
    /// Polls the 487 delay and creates effect 480 once both DrivenDelay() and AfterDelay are true.
    /// </summary>
    private void Relay_DrivenDelay_487()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_487 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487.DrivenDelay();
        if ( ( logic_uScript_DelayFixedFrame_DrivenDelay_487 == true )
            && ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_487.AfterDelay == true ) )
        {
            Relay_In_480();
        }
    }

    /// <summary>
    /// Frame delay that leads to effect 482, with inputs taken from its fields as stored.
    /// </summary>
    private void Relay_In_488()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488
            .In( logic_uScript_DelayFixedFrame_Duration_488,
                logic_uScript_DelayFixedFrame_Fps_488,
                logic_uScript_DelayFixedFrame_SingleFrame_488,
                logic_uScript_DelayFixedFrame_StopSignal_488 );
        // Forced true after In. Relay_DrivenDelay_488 later sets it from the node.
        logic_uScript_DelayFixedFrame_DrivenDelay_488 = true;
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_482();
        }
    }

    /// <summary>
    /// Stops this delay. Effect 482 still follows if AfterDelay is set afterward.
    /// </summary>
    private void Relay_Stop_488()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488
            .Stop( logic_uScript_DelayFixedFrame_Duration_488,
                  logic_uScript_DelayFixedFrame_Fps_488,
                  logic_uScript_DelayFixedFrame_SingleFrame_488,
                  logic_uScript_DelayFixedFrame_StopSignal_488 );
        logic_uScript_DelayFixedFrame_DrivenDelay_488 = true;
        bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488.AfterDelay;
        if ( test_0 == true )
        {
            Relay_In_482();
        }
    }

    /// <summary>
    /// Polls the 488 delay and calls Relay_In_482 only when both DrivenDelay() and AfterDelay are
    /// true.
    /// </summary>
    private void Relay_DrivenDelay_488()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_488 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488.DrivenDelay();
        if ( ( logic_uScript_DelayFixedFrame_DrivenDelay_488 == true )
            && ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_488.AfterDelay == true ) )
        {
            Relay_In_482();
        }
    }
}
