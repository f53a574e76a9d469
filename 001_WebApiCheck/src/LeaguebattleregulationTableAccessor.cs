/*
 * Loads the league battle regulation table once and regroups its rows into a two-level lookup, by
 * row type and then by row No, where each entry holds that row's value array as doubles. The
 * constructor calls analyzeTable between reset and release because analyzeTable walks Keys and get
 * of the loaded table. After that, every getter reads only regulationDict_. The array getters
 * convert the whole array, while getFloat and getInt take element 0.
 */
using System;
using System.Collections.Generic;

public class LeaguebattleregulationTableAccessor : TableAccessorCore 
{
	/// <summary>
	/// The outer key is the row's type and the inner key is its No; a missing type or No makes
	/// every getter throw KeyNotFoundException.
	/// </summary>
	Dictionary<int, Dictionary<int, double[]>> regulationDict_;

	public LeaguebattleregulationTableAccessor()
	{
		reset ("leagueBattleRegulation.json", "leagueBattleRegulation");
		regulationDict_ = analyzeTable ();
		release ();
	}

	public Dictionary<int, Dictionary<int, double[]>> analyzeTable ()
	{
		Dictionary<int, Dictionary<int, double[]>> regulationDict =new Dictionary<int, Dictionary<int, double[]>>();

		foreach (string key in Keys) {
			ParameterTable.Map valMap = get (key);
			int type = (int)(double)valMap ["type"];

			Dictionary<int, double[]>  typeDict = null;
			if(!regulationDict.TryGetValue (type, out typeDict)){
				typeDict = new Dictionary<int, double[]>();
				regulationDict.Add(type, typeDict);
			}

			ParameterTable.Array parameterArray = (ParameterTable.Array)valMap ["value"];

			double[] doubleValueArray = new double[parameterArray.Count];

			for (int i = 0; i < parameterArray.Count; i++) {
				doubleValueArray[i] = (double)parameterArray [i];
			}

			int no = (int)(double)valMap ["No"];

			// Dictionary.Add throws if two rows share both type and No. Example: a row with type
			// 1, No 2 and value [0.5, 3] ends up as regulationDict[1][2] = {0.5, 3.0}.
			typeDict.Add (no, doubleValueArray);
		}
		return regulationDict;
	}

	public float[] getFloatArray(int type, int no){
		Dictionary<int, double[]> typeDict = regulationDict_ [type];
		double[] doubleArray = typeDict [no];

		float[] floatArray = new float[doubleArray.Length];

		for (int i = 0; i < doubleArray.Length; i++) {
			floatArray[i] = (float)doubleArray[i];
		}

		return floatArray;
	}

	public int[] getIntArray(int type, int no){
		Dictionary<int, double[]> typeDict = regulationDict_ [type];
		double[] doubleArray = typeDict [no];
		
		int[] intArray = new int[doubleArray.Length];
		
		for (int i = 0; i < doubleArray.Length; i++) {
			// The int cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			intArray[i] = (int)doubleArray[i];
		}
		
		return intArray;
	}

	// Type指定がない、もしくは有っても配列以外は想定していない
	public float getFloat(int type, int no){
		Dictionary<int, double[]> typeDict = regulationDict_ [type];
		float value = (float)typeDict [no] [0];

		return value;
	}

	public int getInt(int type, int no){
		Dictionary<int, double[]> typeDict = regulationDict_ [type];
		int value = (int)typeDict [no] [0];
		
		return value;
	}



}
