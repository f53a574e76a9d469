/*
 * Runs one part of a boss behaviour graph as relay methods. Each relay copies shared fields into
 * one action or condition node, calls it, writes the node's outputs back into shared fields, and
 * then calls the next relay picked by the node's outlet flags. The six counters atk1 to atk6
 * change in two chains: each chain assigns one counter, subtracts from the other five, then logs
 * all six in order. A signal string is passed through chained string comparisons, which lead to a
 * delayed signal send, a nearest-target search that records whether a target was missing, or
 * Relay_In_540. Other relays compare a counter or two floats to pick one of two bool-setting
 * branches, and each branch applies an animation speed. Relays call each other directly, so one
 * entry call runs its whole chain synchronously against the same fields.
 */
using System;
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{



	/// <summary>
	/// Subtracts B_300 from atk5. The counter is copied into input A and the integer result is
	/// written back, so atk5 at 4 with B_300 at 1 becomes 3. The float result is not read here.
	/// Control passes to Relay_In_291 only when the node raises Out.
	/// </summary>
	private void
	Relay_In_300()
	{

		logic_uScriptAct_SubtractInt_A_300
		=
		local_atk5_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_300.In(logic_uScriptAct_SubtractInt_A_300, logic_uScriptAct_SubtractInt_B_300, out logic_uScriptAct_SubtractInt_IntResult_300, out logic_uScriptAct_SubtractInt_FloatResult_300 );
		// Without this write-back the counter field keeps its old value, and any later log step
		// prints the unchanged number.
		local_atk5_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_300;

		//pin_outlet_Out_Out_300
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_300.Out)
		{
			Relay_In_291();
		}
	}

	/// <summary>
	/// Logs atk4 as the third step of the chain Relay_In_304, 306, 301, 303, which prints atk2,
	/// atk3, atk4 and atk5 in that order.
	/// </summary>
	private void
	Relay_In_301()
	{


		{
			// index is always 0, so the array only grows when it is empty. An empty array is
			// resized to length 1 and slot 0 then receives the counter. A longer array keeps its
			// extra slots and only slot 0 is replaced, so a 3-element array is logged with the new
			// value first and its two older elements after it.
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_301.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_301, index + 1);
			}
			// The counter is boxed because the target array holds objects. The post-increment has
			// no later effect, since index is not read again.
			logic_uScriptAct_Log_Target_301[ index++ ] = (System.Object)(local_atk4_cnt_System_Int32);
		}
		// Prefix and postfix are fields that this relay never assigns, so only slot 0 of the
		// target differs from one call to the next.
		logic_uScriptAct_Log_uScriptAct_Log_301.In(logic_uScriptAct_Log_Prefix_301, logic_uScriptAct_Log_Target_301, logic_uScriptAct_Log_Postfix_301);
		//uScriptAct_Log_Target_301 here is a parameter

		//uScriptAct_Log_Prefix_301 here is a parameter

		//uScriptAct_Log_Postfix_301 here is a parameter

		//pin_outlet_Out_Out_301
		if ( logic_uScriptAct_Log_uScriptAct_Log_301.Out)
		{
			Relay_In_303();
		}
	}

	/// <summary>
	/// Subtracts B_302 from atk2 in the same copy-in, write-back way as Relay_In_300, then hands
	/// off to Relay_In_294.
	/// </summary>
	private void
	Relay_In_302()
	{

		logic_uScriptAct_SubtractInt_A_302
		=
		local_atk2_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_302.In(logic_uScriptAct_SubtractInt_A_302, logic_uScriptAct_SubtractInt_B_302, out logic_uScriptAct_SubtractInt_IntResult_302, out logic_uScriptAct_SubtractInt_FloatResult_302 );
		local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_302;

		//pin_outlet_Out_Out_302
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_302.Out)
		{
			Relay_In_294();
		}
	}

	/// <summary>
	/// Logs atk5 as the last step of the chain started at Relay_In_304, then continues at
	/// Relay_In_293 if the log node raises Out.
	/// </summary>
	private void
	Relay_In_303()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_303.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_303, index + 1);
			}
			logic_uScriptAct_Log_Target_303[ index++ ] = (System.Object)(local_atk5_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_303.In(logic_uScriptAct_Log_Prefix_303, logic_uScriptAct_Log_Target_303, logic_uScriptAct_Log_Postfix_303);
		//uScriptAct_Log_Target_303 here is a parameter

		//uScriptAct_Log_Prefix_303 here is a parameter

		//uScriptAct_Log_Postfix_303 here is a parameter

		//pin_outlet_Out_Out_303
		if ( logic_uScriptAct_Log_uScriptAct_Log_303.Out)
		{
			Relay_In_293();
		}
	}

	/// <summary>
	/// Starts a four-step log chain with atk2 and moves on to Relay_In_306. Slot 0 of the target
	/// array is filled the same way as in Relay_In_301.
	/// </summary>
	private void
	Relay_In_304()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_304.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_304, index + 1);
			}
			logic_uScriptAct_Log_Target_304[ index++ ] = (System.Object)(local_atk2_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_304.In(logic_uScriptAct_Log_Prefix_304, logic_uScriptAct_Log_Target_304, logic_uScriptAct_Log_Postfix_304);
		//uScriptAct_Log_Target_304 here is a parameter

		//uScriptAct_Log_Prefix_304 here is a parameter

		//uScriptAct_Log_Postfix_304 here is a parameter

		//pin_outlet_Out_Out_304
		if ( logic_uScriptAct_Log_uScriptAct_Log_304.Out)
		{
			Relay_In_306();
		}
	}

	/// <summary>
	/// Logs atk3, the second step of the chain started at Relay_In_304, and continues with atk4 in
	/// Relay_In_301.
	/// </summary>
	private void
	Relay_In_306()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_306.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_306, index + 1);
			}
			logic_uScriptAct_Log_Target_306[ index++ ] = (System.Object)(local_atk3_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_306.In(logic_uScriptAct_Log_Prefix_306, logic_uScriptAct_Log_Target_306, logic_uScriptAct_Log_Postfix_306);
		//uScriptAct_Log_Target_306 here is a parameter

		//uScriptAct_Log_Prefix_306 here is a parameter

		//uScriptAct_Log_Postfix_306 here is a parameter

		//pin_outlet_Out_Out_306
		if ( logic_uScriptAct_Log_uScriptAct_Log_306.Out)
		{
			Relay_In_301();
		}
	}

	/// <summary>
	/// Fifth and last subtraction of the chain started by Relay_In_314: atk6 minus B_307. After it
	/// the chain switches to logging, starting at Relay_In_311.
	/// </summary>
	private void
	Relay_In_307()
	{

		logic_uScriptAct_SubtractInt_A_307
		=
		local_atk6_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_307.In(logic_uScriptAct_SubtractInt_A_307, logic_uScriptAct_SubtractInt_B_307, out logic_uScriptAct_SubtractInt_IntResult_307, out logic_uScriptAct_SubtractInt_FloatResult_307 );
		local_atk6_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_307;

		//pin_outlet_Out_Out_307
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_307.Out)
		{
			Relay_In_311();
		}
	}

	/// <summary>
	/// Logs atk6 as the final step of the chain started by Relay_In_314. No outlet is checked, so
	/// the chain ends here.
	/// </summary>
	private void
	Relay_In_309()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_309.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_309, index + 1);
			}
			logic_uScriptAct_Log_Target_309[ index++ ] = (System.Object)(local_atk6_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_309.In(logic_uScriptAct_Log_Prefix_309, logic_uScriptAct_Log_Target_309, logic_uScriptAct_Log_Postfix_309);
		//uScriptAct_Log_Target_309 here is a parameter

		//uScriptAct_Log_Prefix_309 here is a parameter

		//uScriptAct_Log_Postfix_309 here is a parameter
	}

	/// <summary>
	/// Second subtraction of the chain started by Relay_In_314: atk3 minus B_310, then atk4 in
	/// Relay_In_315.
	/// </summary>
	private void
	Relay_In_310()
	{

		logic_uScriptAct_SubtractInt_A_310
		=
		local_atk3_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_310.In(logic_uScriptAct_SubtractInt_A_310, logic_uScriptAct_SubtractInt_B_310, out logic_uScriptAct_SubtractInt_IntResult_310, out logic_uScriptAct_SubtractInt_FloatResult_310 );
		local_atk3_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_310;

		//pin_outlet_Out_Out_310
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_310.Out)
		{
			Relay_In_315();
		}
	}

	/// <summary>
	/// This log call writes atk1_cnt into its target array first, like the other log steps.
	/// </summary>
	private void
	Relay_In_311()
	{


		{
			// This log opens the logging half of the chain started by Relay_In_314. The counters
			// are printed as atk1, atk2, atk3, atk4, atk5, atk6 through Relay_In_311, 320, 322,
			// 317, 319 and 309.
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_311.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_311, index + 1);
			}
			logic_uScriptAct_Log_Target_311[ index++ ] = (System.Object)(local_atk1_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_311.In(logic_uScriptAct_Log_Prefix_311, logic_uScriptAct_Log_Target_311, logic_uScriptAct_Log_Postfix_311);
		//uScriptAct_Log_Target_311 here is a parameter

		//uScriptAct_Log_Prefix_311 here is a parameter

		//uScriptAct_Log_Postfix_311 here is a parameter

		//pin_outlet_Out_Out_311
		if ( logic_uScriptAct_Log_uScriptAct_Log_311.Out)
		{
			Relay_In_320();
		}
	}

	/// <summary>
	/// Assigns Value_314 to atk5 and starts a chain. The chain subtracts from atk2, atk3, atk4,
	/// atk1 and atk6 (relays 318, 310, 315, 316, 307) and then logs all six counters. atk5 is the
	/// only counter assigned rather than reduced here, so its logged value is Value_314 itself.
	/// </summary>
	private void
	Relay_In_314()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_314.In(logic_uScriptAct_SetInt_Value_314, out logic_uScriptAct_SetInt_Target_314);
		// The assignment reaches the counter only through this write-back of the node's out
		// parameter.
		local_atk5_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SetInt_Target_314;

		//pin_outlet_Out_Out_314
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_314.Out)
		{
			Relay_In_318();
		}
	}

	/// <summary>
	/// Third subtraction of the chain started by Relay_In_314: atk4 minus B_315, then atk1 in
	/// Relay_In_316.
	/// </summary>
	private void
	Relay_In_315()
	{

		logic_uScriptAct_SubtractInt_A_315
		=
		local_atk4_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_315.In(logic_uScriptAct_SubtractInt_A_315, logic_uScriptAct_SubtractInt_B_315, out logic_uScriptAct_SubtractInt_IntResult_315, out logic_uScriptAct_SubtractInt_FloatResult_315 );
		local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_315;

		//pin_outlet_Out_Out_315
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_315.Out)
		{
			Relay_In_316();
		}
	}

	/// <summary>
	/// Fourth subtraction of the chain started by Relay_In_314: atk1 minus B_316, then atk6 in
	/// Relay_In_307.
	/// </summary>
	private void
	Relay_In_316()
	{

		logic_uScriptAct_SubtractInt_A_316
		=
		local_atk1_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_316.In(logic_uScriptAct_SubtractInt_A_316, logic_uScriptAct_SubtractInt_B_316, out logic_uScriptAct_SubtractInt_IntResult_316, out logic_uScriptAct_SubtractInt_FloatResult_316 );
		local_atk1_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_316;

		//pin_outlet_Out_Out_316
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_316.Out)
		{
			Relay_In_307();
		}
	}

	/// <summary>
	/// Logs atk4, the fourth log of the chain started by Relay_In_314, then atk5 in Relay_In_319.
	/// </summary>
	private void
	Relay_In_317()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_317.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_317, index + 1);
			}
			logic_uScriptAct_Log_Target_317[ index++ ] = (System.Object)(local_atk4_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_317.In(logic_uScriptAct_Log_Prefix_317, logic_uScriptAct_Log_Target_317, logic_uScriptAct_Log_Postfix_317);
		//uScriptAct_Log_Target_317 here is a parameter

		//uScriptAct_Log_Prefix_317 here is a parameter

		//uScriptAct_Log_Postfix_317 here is a parameter

		//pin_outlet_Out_Out_317
		if ( logic_uScriptAct_Log_uScriptAct_Log_317.Out)
		{
			Relay_In_319();
		}
	}

	/// <summary>
	/// First subtraction after atk5 is assigned: atk2 minus B_318, then atk3 in Relay_In_310.
	/// </summary>
	private void
	Relay_In_318()
	{

		logic_uScriptAct_SubtractInt_A_318
		=
		local_atk2_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_318.In(logic_uScriptAct_SubtractInt_A_318, logic_uScriptAct_SubtractInt_B_318, out logic_uScriptAct_SubtractInt_IntResult_318, out logic_uScriptAct_SubtractInt_FloatResult_318 );
		local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_318;

		//pin_outlet_Out_Out_318
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_318.Out)
		{
			Relay_In_310();
		}
	}

	/// <summary>
	/// Logs atk5, which at this point still equals Value_314, then passes on to the final atk6 log
	/// in Relay_In_309.
	/// </summary>
	private void
	Relay_In_319()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_319.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_319, index + 1);
			}
			logic_uScriptAct_Log_Target_319[ index++ ] = (System.Object)(local_atk5_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_319.In(logic_uScriptAct_Log_Prefix_319, logic_uScriptAct_Log_Target_319, logic_uScriptAct_Log_Postfix_319);
		//uScriptAct_Log_Target_319 here is a parameter

		//uScriptAct_Log_Prefix_319 here is a parameter

		//uScriptAct_Log_Postfix_319 here is a parameter

		//pin_outlet_Out_Out_319
		if ( logic_uScriptAct_Log_uScriptAct_Log_319.Out)
		{
			Relay_In_309();
		}
	}

	/// <summary>
	/// Logs atk2, the second log of the chain started by Relay_In_314, then atk3 in Relay_In_322.
	/// </summary>
	private void
	Relay_In_320()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_320.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_320, index + 1);
			}
			logic_uScriptAct_Log_Target_320[ index++ ] = (System.Object)(local_atk2_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_320.In(logic_uScriptAct_Log_Prefix_320, logic_uScriptAct_Log_Target_320, logic_uScriptAct_Log_Postfix_320);
		//uScriptAct_Log_Target_320 here is a parameter

		//uScriptAct_Log_Prefix_320 here is a parameter

		//uScriptAct_Log_Postfix_320 here is a parameter

		//pin_outlet_Out_Out_320
		if ( logic_uScriptAct_Log_uScriptAct_Log_320.Out)
		{
			Relay_In_322();
		}
	}

	/// <summary>
	/// Logs atk3, the third log of the chain started by Relay_In_314, then atk4 in Relay_In_317.
	/// </summary>
	private void
	Relay_In_322()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_322.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_322, index + 1);
			}
			logic_uScriptAct_Log_Target_322[ index++ ] = (System.Object)(local_atk3_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_322.In(logic_uScriptAct_Log_Prefix_322, logic_uScriptAct_Log_Target_322, logic_uScriptAct_Log_Postfix_322);
		//uScriptAct_Log_Target_322 here is a parameter

		//uScriptAct_Log_Prefix_322 here is a parameter

		//uScriptAct_Log_Postfix_322 here is a parameter

		//pin_outlet_Out_Out_322
		if ( logic_uScriptAct_Log_uScriptAct_Log_322.Out)
		{
			Relay_In_317();
		}
	}

	/// <summary>
	/// Last subtraction of the chain started by Relay_In_331: atk1 minus B_323. Control then passes
	/// to the six logs starting at Relay_In_327.
	/// </summary>
	private void
	Relay_In_323()
	{

		logic_uScriptAct_SubtractInt_A_323
		=
		local_atk1_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_323.In(logic_uScriptAct_SubtractInt_A_323, logic_uScriptAct_SubtractInt_B_323, out logic_uScriptAct_SubtractInt_IntResult_323, out logic_uScriptAct_SubtractInt_FloatResult_323 );
		local_atk1_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_323;

		//pin_outlet_Out_Out_323
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_323.Out)
		{
			Relay_In_327();
		}
	}

	/// <summary>
	/// Logs atk6, which still equals Value_331, as the final step of the chain started by
	/// Relay_In_331. No outlet is checked, so the chain stops.
	/// </summary>
	private void
	Relay_In_325()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_325.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_325, index + 1);
			}
			logic_uScriptAct_Log_Target_325[ index++ ] = (System.Object)(local_atk6_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_325.In(logic_uScriptAct_Log_Prefix_325, logic_uScriptAct_Log_Target_325, logic_uScriptAct_Log_Postfix_325);
		//uScriptAct_Log_Target_325 here is a parameter

		//uScriptAct_Log_Prefix_325 here is a parameter

		//uScriptAct_Log_Postfix_325 here is a parameter
	}

	/// <summary>
	/// Second subtraction of the chain started by Relay_In_331: atk3 minus B_326, then atk4 in
	/// Relay_In_332.
	/// </summary>
	private void
	Relay_In_326()
	{

		logic_uScriptAct_SubtractInt_A_326
		=
		local_atk3_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_326.In(logic_uScriptAct_SubtractInt_A_326, logic_uScriptAct_SubtractInt_B_326, out logic_uScriptAct_SubtractInt_IntResult_326, out logic_uScriptAct_SubtractInt_FloatResult_326 );
		local_atk3_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_326;

		//pin_outlet_Out_Out_326
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_326.Out)
		{
			Relay_In_332();
		}
	}

	/// <summary>
	/// First log of the chain started by Relay_In_331. It prints atk1 and leads through
	/// Relay_In_337, 338, 334, 336 and 325 for atk2 to atk6.
	/// </summary>
	private void
	Relay_In_327()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_327.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_327, index + 1);
			}
			logic_uScriptAct_Log_Target_327[ index++ ] = (System.Object)(local_atk1_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_327.In(logic_uScriptAct_Log_Prefix_327, logic_uScriptAct_Log_Target_327, logic_uScriptAct_Log_Postfix_327);
		//uScriptAct_Log_Target_327 here is a parameter

		//uScriptAct_Log_Prefix_327 here is a parameter

		//uScriptAct_Log_Postfix_327 here is a parameter

		//pin_outlet_Out_Out_327
		if ( logic_uScriptAct_Log_uScriptAct_Log_327.Out)
		{
			Relay_In_337();
		}
	}

	/// <summary>
	/// Mirrors Relay_In_314 but assigns Value_331 to atk6. It then subtracts from atk2, atk3, atk4,
	/// atk5 and atk1 (relays 335, 326, 332, 333, 323) before logging all six counters in order.
	/// </summary>
	private void
	Relay_In_331()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_331.In(logic_uScriptAct_SetInt_Value_331, out logic_uScriptAct_SetInt_Target_331);
		local_atk6_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SetInt_Target_331;

		//pin_outlet_Out_Out_331
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_331.Out)
		{
			Relay_In_335();
		}
	}

	/// <summary>
	/// Third subtraction of the chain started by Relay_In_331: atk4 minus B_332, then atk5 in
	/// Relay_In_333.
	/// </summary>
	private void
	Relay_In_332()
	{

		logic_uScriptAct_SubtractInt_A_332
		=
		local_atk4_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_332.In(logic_uScriptAct_SubtractInt_A_332, logic_uScriptAct_SubtractInt_B_332, out logic_uScriptAct_SubtractInt_IntResult_332, out logic_uScriptAct_SubtractInt_FloatResult_332 );
		local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_332;

		//pin_outlet_Out_Out_332
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_332.Out)
		{
			Relay_In_333();
		}
	}

	/// <summary>
	/// Fourth subtraction of the chain started by Relay_In_331: atk5 minus B_333, then atk1 in
	/// Relay_In_323.
	/// </summary>
	private void
	Relay_In_333()
	{

		logic_uScriptAct_SubtractInt_A_333
		=
		local_atk5_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_333.In(logic_uScriptAct_SubtractInt_A_333, logic_uScriptAct_SubtractInt_B_333, out logic_uScriptAct_SubtractInt_IntResult_333, out logic_uScriptAct_SubtractInt_FloatResult_333 );
		local_atk5_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_333;

		//pin_outlet_Out_Out_333
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_333.Out)
		{
			Relay_In_323();
		}
	}

	/// <summary>
	/// Logs atk4, the fourth log of the chain started by Relay_In_331, then atk5 in Relay_In_336.
	/// </summary>
	private void
	Relay_In_334()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_334.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_334, index + 1);
			}
			logic_uScriptAct_Log_Target_334[ index++ ] = (System.Object)(local_atk4_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_334.In(logic_uScriptAct_Log_Prefix_334, logic_uScriptAct_Log_Target_334, logic_uScriptAct_Log_Postfix_334);
		//uScriptAct_Log_Target_334 here is a parameter

		//uScriptAct_Log_Prefix_334 here is a parameter

		//uScriptAct_Log_Postfix_334 here is a parameter

		//pin_outlet_Out_Out_334
		if ( logic_uScriptAct_Log_uScriptAct_Log_334.Out)
		{
			Relay_In_336();
		}
	}

	/// <summary>
	/// First subtraction after atk6 is assigned: atk2 minus B_335, then atk3 in Relay_In_326.
	/// </summary>
	private void
	Relay_In_335()
	{

		logic_uScriptAct_SubtractInt_A_335
		=
		local_atk2_cnt_System_Int32;

		logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_335.In(logic_uScriptAct_SubtractInt_A_335, logic_uScriptAct_SubtractInt_B_335, out logic_uScriptAct_SubtractInt_IntResult_335, out logic_uScriptAct_SubtractInt_FloatResult_335 );
		local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_335;

		//pin_outlet_Out_Out_335
		if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_335.Out)
		{
			Relay_In_326();
		}
	}

	/// <summary>
	/// Logs atk5, the fifth log of the chain started by Relay_In_331, then atk6 in Relay_In_325.
	/// </summary>
	private void
	Relay_In_336()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_336.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_336, index + 1);
			}
			logic_uScriptAct_Log_Target_336[ index++ ] = (System.Object)(local_atk5_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_336.In(logic_uScriptAct_Log_Prefix_336, logic_uScriptAct_Log_Target_336, logic_uScriptAct_Log_Postfix_336);
		//uScriptAct_Log_Target_336 here is a parameter

		//uScriptAct_Log_Prefix_336 here is a parameter

		//uScriptAct_Log_Postfix_336 here is a parameter

		//pin_outlet_Out_Out_336
		if ( logic_uScriptAct_Log_uScriptAct_Log_336.Out)
		{
			Relay_In_325();
		}
	}

	/// <summary>
	/// Logs atk2, the second log of the chain started by Relay_In_331, then atk3 in Relay_In_338.
	/// </summary>
	private void
	Relay_In_337()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_337.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_337, index + 1);
			}
			logic_uScriptAct_Log_Target_337[ index++ ] = (System.Object)(local_atk2_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_337.In(logic_uScriptAct_Log_Prefix_337, logic_uScriptAct_Log_Target_337, logic_uScriptAct_Log_Postfix_337);
		//uScriptAct_Log_Target_337 here is a parameter

		//uScriptAct_Log_Prefix_337 here is a parameter

		//uScriptAct_Log_Postfix_337 here is a parameter

		//pin_outlet_Out_Out_337
		if ( logic_uScriptAct_Log_uScriptAct_Log_337.Out)
		{
			Relay_In_338();
		}
	}

	/// <summary>
	/// Logs atk3, the third log of the chain started by Relay_In_331, then atk4 in Relay_In_334.
	/// </summary>
	private void
	Relay_In_338()
	{


		{
			int index = 0;
			if ((index) >= logic_uScriptAct_Log_Target_338.Length)
			{
				System.Array.Resize<
				System.Object
				>(ref logic_uScriptAct_Log_Target_338, index + 1);
			}
			logic_uScriptAct_Log_Target_338[ index++ ] = (System.Object)(local_atk3_cnt_System_Int32);
		}
		logic_uScriptAct_Log_uScriptAct_Log_338.In(logic_uScriptAct_Log_Prefix_338, logic_uScriptAct_Log_Target_338, logic_uScriptAct_Log_Postfix_338);
		//uScriptAct_Log_Target_338 here is a parameter

		//uScriptAct_Log_Prefix_338 here is a parameter

		//uScriptAct_Log_Postfix_338 here is a parameter

		//pin_outlet_Out_Out_338
		if ( logic_uScriptAct_Log_uScriptAct_Log_338.Out)
		{
			Relay_In_334();
		}
	}

	/// <summary>
	/// First of three string checks on local_signal. Same as B_349 goes to Relay_In_407. Otherwise
	/// the Different outlet moves on to check B_369 in Relay_In_369, then B_382 in Relay_In_382,
	/// and finally Relay_In_540.
	/// </summary>
	private void
	Relay_In_349()
	{

		logic_uScriptCon_CompareString_A_349
		=
		local_signal_System_String;

		logic_uScriptCon_CompareString_uScriptCon_CompareString_349.In(logic_uScriptCon_CompareString_A_349, logic_uScriptCon_CompareString_B_349 );
		// Both outlet flags are read before either branch runs, so the second test uses this
		// call's result even if the first branch calls into nodes that change shared state.
		bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_349.Same;
		bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_349.Different;

		//pin_outlet_Same_349
		if ( test_0 )
		{
			Relay_In_407();
		}

		//pin_outlet_Different_349
		if ( test_1 )
		{
			Relay_In_369();
		}
	}

	/// <summary>
	/// Sets local_change_on to true. Both Relay_True_352 and Relay_False_352 continue to
	/// Relay_In_355, so the speed applied next is the same whichever value was stored.
	/// </summary>
	private void
	Relay_True_352()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_352.True(out logic_uScriptAct_SetBool_Target_352 );
		local_change_on_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_352;

		//pin_outlet_Out_352
		if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_352.Out)
		{
			Relay_In_355();
		}
	}

	/// <summary>
	/// Sets local_change_on to false, then applies the same speed_355 through Relay_In_355.
	/// </summary>
	private void
	Relay_False_352()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_352.False(out logic_uScriptAct_SetBool_Target_352 );
		local_change_on_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_352;

		//pin_outlet_Out_352
		if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_352.Out)
		{
			Relay_In_355();
		}
	}

	/// <summary>
	/// Sets local_change_on to true. Both entry points of node 354 lead to Relay_In_356 and its
	/// speed_356.
	/// </summary>
	private void
	Relay_True_354()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_354.True(out logic_uScriptAct_SetBool_Target_354 );
		local_change_on_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_354;

		//pin_outlet_Out_354
		if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_354.Out)
		{
			Relay_In_356();
		}
	}

	/// <summary>
	/// Sets local_change_on to false. This is the branch taken by Relay_In_405 and Relay_In_407,
	/// and it continues to Relay_In_356.
	/// </summary>
	private void
	Relay_False_354()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_354.False(out logic_uScriptAct_SetBool_Target_354 );
		local_change_on_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_354;

		//pin_outlet_Out_354
		if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_354.Out)
		{
			Relay_In_356();
		}
	}

	/// <summary>
	/// Passes the shared boss object and the fixed speed_355 to the speed node. Relay_In_1300 runs
	/// only if the node raises Out.
	/// </summary>
	private void
	Relay_In_355()
	{

		logic_uScript_BossBaseSetAnimSpeed_bossBase_355
		=
		local_BossBase_BossBase;

		logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_355.In(logic_uScript_BossBaseSetAnimSpeed_bossBase_355, logic_uScript_BossBaseSetAnimSpeed_speed_355 );

		//pin_outlet_Out_355
		if ( logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_355.Out)
		{
			Relay_In_1300();
		}
	}

	/// <summary>
	/// Same as Relay_In_355 but with speed_356, and it continues to Relay_In_1582.
	/// </summary>
	private void
	Relay_In_356()
	{

		logic_uScript_BossBaseSetAnimSpeed_bossBase_356
		=
		local_BossBase_BossBase;

		logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_356.In(logic_uScript_BossBaseSetAnimSpeed_bossBase_356, logic_uScript_BossBaseSetAnimSpeed_speed_356 );

		//pin_outlet_Out_356
		if ( logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_356.Out)
		{
			Relay_In_1582();
		}
	}

	/// <summary>
	/// Branches on local_change_on, which the 352 and 354 relays write last: true goes to
	/// Relay_In_66, false to Relay_SendSignal_240.
	/// </summary>
	private void
	Relay_In_359()
	{

		logic_uScriptCon_CompareBool_Bool_359
		=
		local_change_on_System_Boolean;

		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_359.In(logic_uScriptCon_CompareBool_Bool_359);
		bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_359.True;
		bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_359.False;

		//pin_outlet_True_359
		if ( test_0 )
		{
			Relay_In_66();
		}

		//pin_outlet_False_359
		if ( test_1 )
		{
			Relay_SendSignal_240();
		}
	}

	/// <summary>
	/// Second string check: a signal equal to B_369 starts the delay in Relay_In_378, anything else
	/// goes on to the B_382 check.
	/// </summary>
	private void
	Relay_In_369()
	{

		logic_uScriptCon_CompareString_A_369
		=
		local_signal_System_String;

		logic_uScriptCon_CompareString_uScriptCon_CompareString_369.In(logic_uScriptCon_CompareString_A_369, logic_uScriptCon_CompareString_B_369 );
		bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_369.Same;
		bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_369.Different;

		//pin_outlet_Same_369
		if ( test_0 )
		{
			Relay_In_378();
		}

		//pin_outlet_Different_369
		if ( test_1 )
		{
			Relay_In_382();
		}
	}

	/// <summary>
	/// Starts the fixed delay with Duration_378, SingleFrame_378 and StopSignal_378. SendSignal_390
	/// fires from here only if AfterDelay is already raised when In returns.
	/// </summary>
	private void
	Relay_In_378()
	{

		logic_uScript_DelayFixed_uScript_DelayFixed_378.In(logic_uScript_DelayFixed_Duration_378, logic_uScript_DelayFixed_SingleFrame_378, logic_uScript_DelayFixed_StopSignal_378 );
		// In and Stop both set this flag to true. Relay_DrivenDelay_378 replaces it with what
		// DrivenDelay() returns.
		logic_uScript_DelayFixed_DrivenDelay_378 = (bool) true;

		//pin_outlet_AfterDelay_378
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_378.AfterDelay)
		{
			Relay_SendSignal_390();
		}
	}

	/// <summary>
	/// Calls Stop on the delay node with the same inputs. If AfterDelay is raised afterwards,
	/// Relay_SendSignal_390 still fires.
	/// </summary>
	private void
	Relay_Stop_378()
	{

		logic_uScript_DelayFixed_uScript_DelayFixed_378.Stop(logic_uScript_DelayFixed_Duration_378, logic_uScript_DelayFixed_SingleFrame_378, logic_uScript_DelayFixed_StopSignal_378 );
		logic_uScript_DelayFixed_DrivenDelay_378 = (bool) true;

		//pin_outlet_AfterDelay_378
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_378.AfterDelay)
		{
			Relay_SendSignal_390();
		}
	}

	/// <summary>
	/// Polls the delay node. The result of DrivenDelay() is stored in the flag, and SendSignal_390
	/// fires only when that result and AfterDelay are both true, so a call where either is false
	/// does nothing further.
	/// </summary>
	private void
	Relay_DrivenDelay_378()
	{

		logic_uScript_DelayFixed_DrivenDelay_378 = (bool) logic_uScript_DelayFixed_uScript_DelayFixed_378.DrivenDelay();

		if ( logic_uScript_DelayFixed_DrivenDelay_378 && logic_uScript_DelayFixed_uScript_DelayFixed_378.AfterDelay)
		{
			Relay_SendSignal_390();
		}
	}

	/// <summary>
	/// Sets the trigger named name_380 on the shared boss object, using hostOnly_380. No outlet is
	/// checked, so this is the end of its path.
	/// </summary>
	private void
	Relay_In_380()
	{

		logic_uScript_BossBaseStateSetTrigger_bossBase_380
		=
		local_BossBase_BossBase;

		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_380.In(logic_uScript_BossBaseStateSetTrigger_bossBase_380, logic_uScript_BossBaseStateSetTrigger_name_380, logic_uScript_BossBaseStateSetTrigger_hostOnly_380 );
	}

	/// <summary>
	/// Third string check: a signal equal to B_382 starts the nearest-target search, anything else
	/// goes to Relay_In_540.
	/// </summary>
	private void
	Relay_In_382()
	{

		logic_uScriptCon_CompareString_A_382
		=
		local_signal_System_String;

		logic_uScriptCon_CompareString_uScriptCon_CompareString_382.In(logic_uScriptCon_CompareString_A_382, logic_uScriptCon_CompareString_B_382 );
		bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_382.Same;
		bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_382.Different;

		//pin_outlet_Same_382
		if ( test_0 )
		{
			Relay_In_385();
		}

		//pin_outlet_Different_382
		if ( test_1 )
		{
			Relay_In_540();
		}
	}

	/// <summary>
	/// Searches for the nearest target from the boss. target goes in by ref and is copied back, so
	/// the field holds whatever point the node leaves there. Found stores false in
	/// local_none_target, NotFound stores true, and neither path goes further.
	/// </summary>
	private void
	Relay_In_385()
	{

		logic_uScript_BossBaseFindTargetNearest_bossBase_385
		=
		local_BossBase_BossBase;

		logic_uScript_BossBaseFindTargetNearest_point_385
		=
		target;

		logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_385.In(logic_uScript_BossBaseFindTargetNearest_bossBase_385, logic_uScript_BossBaseFindTargetNearest_hostOnly_385, ref logic_uScript_BossBaseFindTargetNearest_point_385 );
		target = (UnityEngine.Vector3) logic_uScript_BossBaseFindTargetNearest_point_385;
		// Both flags are captured before branching, as in the string checks.
		bool test_0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_385.Found;
		bool test_1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_385.NotFound;

		//pin_outlet_Found_385
		if ( test_0 )
		{
			Relay_False_386();
		}

		//pin_outlet_NotFound_385
		if ( test_1 )
		{
			Relay_True_389();
		}
	}

	/// <summary>
	/// Stores true in local_none_target through node 386. Only the False entry of this node is
	/// reached from Relay_In_385.
	/// </summary>
	private void
	Relay_True_386()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_386.True(out logic_uScriptAct_SetBool_Target_386 );
		local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_386;
	}

	private void
	Relay_False_386()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_386.False(out logic_uScriptAct_SetBool_Target_386 );
		local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_386;
	}

	/// <summary>
	/// Stores true in local_none_target; this is the NotFound path of the search in Relay_In_385.
	/// </summary>
	private void
	Relay_True_389()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_389.True(out logic_uScriptAct_SetBool_Target_389 );
		local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_389;
	}

	private void
	Relay_False_389()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_389.False(out logic_uScriptAct_SetBool_Target_389 );
		local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_389;
	}

	/// <summary>
	/// Sends signalName_390 to objectToSignal_390 once the delay has passed, then checks the target
	/// flag in Relay_In_391.
	/// </summary>
	private void
	Relay_SendSignal_390()
	{


		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_390.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_390, logic_uScriptAct_SendSignal_signalName_390 );

		//pin_outlet_Out_390
		if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_390.Out)
		{
			Relay_In_391();
		}
	}

	/// <summary>
	/// Reads local_none_target, which is written only by the search in Relay_In_385 for the B_382
	/// signal. Its value comes from the latest such search, not from anything in this chain. If
	/// that search found nothing, the flag is true and Relay_SendSignal_393 runs; otherwise the
	/// boss trigger is set in Relay_In_380.
	/// </summary>
	private void
	Relay_In_391()
	{

		logic_uScriptCon_CompareBool_Bool_391
		=
		local_none_target_System_Boolean;

		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_391.In(logic_uScriptCon_CompareBool_Bool_391);
		bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_391.True;
		bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_391.False;

		//pin_outlet_True_391
		if ( test_0 )
		{
			Relay_SendSignal_393();
		}

		//pin_outlet_False_391
		if ( test_1 )
		{
			Relay_In_380();
		}
	}

	/// <summary>
	/// Sends signalName_393 to objectToSignal_393. No outlet is checked, so the path ends here.
	/// </summary>
	private void
	Relay_SendSignal_393()
	{


		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_393.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_393, logic_uScriptAct_SendSignal_signalName_393 );
	}

	/// <summary>
	/// Sends signalName_401 to objectToSignal_401 and continues nowhere.
	/// </summary>
	private void
	Relay_SendSignal_401()
	{


		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_401.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_401, logic_uScriptAct_SendSignal_signalName_401 );
	}

	/// <summary>
	/// Passes local_statehash, name_403 and hostOnly_403 to the state check. Yes leads to
	/// Relay_SendSignal_411, No to Relay_In_1293.
	/// </summary>
	private void
	Relay_In_403()
	{

		logic_uScript_MecanimStateIs_hash_403
		=
		local_statehash_System_Int32;

		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_403.In(logic_uScript_MecanimStateIs_hash_403, logic_uScript_MecanimStateIs_name_403, logic_uScript_MecanimStateIs_hostOnly_403 );
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_403.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_403.No;

		//pin_outlet_Yes_403
		if ( test_0 )
		{
			Relay_SendSignal_411();
		}

		//pin_outlet_No_403
		if ( test_1 )
		{
			Relay_In_1293();
		}
	}

	/// <summary>
	/// Compares fixed A_405 with the current atk_cnt. With A_405 at 2 and atk_cnt at 3, LessThan
	/// holds, so Relay_True_352 sets change_on true and applies speed_355. With atk_cnt at 2 or
	/// below, Relay_False_354 sets it false and applies speed_356.
	/// </summary>
	private void
	Relay_In_405()
	{

		// Only input B is refreshed from the counter; input A keeps its field value between calls.
		logic_uScriptCon_CompareInt_B_405
		=
		local_atk_cnt_System_Int32;

		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.In(logic_uScriptCon_CompareInt_A_405, logic_uScriptCon_CompareInt_B_405);
		bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.GreaterThanOrEqualTo;
		bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.LessThan;

		//pin_outlet_GreaterThanOrEqualTo_405
		if ( test_0 )
		{
			Relay_False_354();
		}

		//pin_outlet_LessThan_405
		if ( test_1 )
		{
			Relay_True_352();
		}
	}

	/// <summary>
	/// Compares local_mega_flag against local_ai_level. Strictly greater takes Relay_False_354.
	/// Equal or less goes to Relay_In_1880, so mega_flag 0.5 against ai_level 0.5 takes the
	/// Relay_In_1880 path.
	/// </summary>
	private void
	Relay_In_407()
	{

		logic_uScriptCon_CompareFloat_A_407
		=
		local_mega_flag_System_Single;

		logic_uScriptCon_CompareFloat_B_407
		=
		local_ai_level_System_Single;

		logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_407.In(logic_uScriptCon_CompareFloat_A_407, logic_uScriptCon_CompareFloat_B_407);
		bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_407.GreaterThan;
		bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_407.LessThanOrEqualTo;

		//pin_outlet_GreaterThan_407
		if ( test_0 )
		{
			Relay_False_354();
		}

		//pin_outlet_LessThanOrEqualTo_407
		if ( test_1 )
		{
			Relay_In_1880();
		}
	}
}
