using UnityEngine;
using System;

namespace VectorUtil
{
	/// <summary>
	/// int型で小数処理をするベクター.
	/// </summary>
	public struct Vector3_i{
		/// <summary>
		/// Fixed-point scale. Example: 1.2345f becomes 12345.
		/// </summary>
		private const double DEFAULT_RATE = 10000;

		/// <summary>
		/// The x.
		/// xの値+ + + + +
		/// </summary>
		public int x;

		/// <summary>
		/// The y.
		/// yの値+ + + + +
		/// </summary>
		public int y;
		
		/// <summary>
		/// The z.
		/// zの値+ + + + +
		/// </summary>
		public int z;

		/// <summary>
		/// The rate.
		/// 変換率.
		/// </summary>
		public double rate;
		
		/// <summary>
		/// Zero this instance.
		/// ゼロにする.
		/// </summary>
		public void zero(){
			x = 0;
			y = 0;
			z = 0;
			rate = DEFAULT_RATE;
		}
		
		/// <summary>
		/// Vector3_i ベクター成分を初期化.
		/// </summary>
		/// <param name='x'>
		/// X.
		/// </param>
		/// <param name='y'>
		/// Y.
		/// </param>
		/// <param name='z'>
		/// Z.
		/// </param>
		/// <param name='r'>
		/// 変換率.
		/// </param>
		public Vector3_i(float x, float y, float z, double r=DEFAULT_RATE){
			// The cast truncates toward zero, so precision finer than 1/r is lost.
			this.x = (int)(x * r);
			this.y = (int)(y * r);
			this.z = (int)(z * r);
			this.rate = r;
		}
			
		/// <summary>
		/// 値を変更するメソッド.
		/// </summary>
		/// <param name='x'>
		/// X.
		/// </param>
		/// <param name='y'>
		/// Y.
		/// </param>
		/// <param name='z'>
		/// Z.
		/// </param>
		/// <param name='r'>
		/// 変換率.
		/// </param>
		public void set(float x, float y, float z, double r=DEFAULT_RATE){
			this.x = (int)(x * r);
			this.y = (int)(y * r);
			this.z = (int)(z * r);
			this.rate = r;
		}

		
		/// <summary>
		/// ベクター長の二乗値.
		/// </summary>
		public double sqrMagnitude(){
			// Each term is divided by rate to lower the range before the final division. The
			// products x*x are computed in double, so they do not overflow int.
			return ((((double)x * x / rate)) + (((double)y * y / rate)) + (((double)z * z / rate))) / rate;
		}
		
		/// <summary>
		/// ベクター長.
		/// </summary>
		public double magnitude(){
			return Math.Sqrt( this.sqrMagnitude() );
		}

		/// <summary>
		/// 値の明示 1 : 1.
		/// </summary>
		public override string ToString(){
			return "( " + x + ", " + y + ", " + z + " )";
		}

		//演算子オーバーロード.
		/// <summary>
		/// 長位を変更するメソッド.
		/// </summary>
		/// <param name='v'>
		/// contextオブジェクト.
		/// </param>
		/// <param name='f'>
		/// 長さ.
		/// </param>
		public static Vector3_i operator *(Vector3_i v, double f) {
			// Only the components are scaled; rate is kept, so the result stays in the same scale.
			v.x = (int)( v.x * f );
			v.y = (int)( v.y * f );
			v.z = (int)( v.z * f );
			return v;		
		}
		public static Vector3_i operator /(Vector3_i v, double f) {
			v.x = (int)( v.x / f );
			v.y = (int)( v.y / f );
			v.z = (int)( v.z / f );
			return v;		
		}
		/// <summary>
		/// Assumes both operands share a rate; the left operand's rate is kept.
		/// </summary>
		public static Vector3_i operator + (Vector3_i v, Vector3_i o) {
			v.x = v.x + o.x;
			v.y = v.y + o.y;
			v.z = v.z + o.z;
			return v;	
		}
		public static Vector3_i operator - (Vector3_i v, Vector3_i o) {
			v.x = v.x - o.x;
			v.y = v.y - o.y;
			v.z = v.z - o.z;
			return v;	
		}

		//変換演算子
		public static implicit operator Vector3_i(Vector3 v3) {
			return new Vector3_i(v3.x, v3.y, v3.z, DEFAULT_RATE);
		}
		public static implicit operator Vector3(Vector3_i v) {
			return new Vector3((float)(v.x/v.rate), (float)(v.y/v.rate), (float)(v.z/v.rate));
		}

	}
}
