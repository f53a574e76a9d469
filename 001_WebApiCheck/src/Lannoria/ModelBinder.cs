/*
 * Keeps a fixed pool of model records in a pinned array and passes their raw addresses to a plugin
 * that sets up and draws them. setup sizes the pool, and alloc and free move slot indexes between
 * a free list and an active list. The set and get methods edit a slot's record directly. Each
 * frame, update advances animation clocks and then apply flushes queued model setups; render then
 * sends the active indexes. setup must run before update or apply, and clear should only run once
 * every slot has been freed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Lannoria
{
public sealed class ModelBinder
{
	/// <summary>
	/// Number of per-animation end-time slots in Model; it must match the seventy-five
	/// animationEndTime fields and the cases in both switches.
	/// </summary>
	const int animationEndTimeArrayCount_g = 75;
	const float shadowOffset_g = 23f;

	public ModelBinder() {}
	~ModelBinder() {}

	/// <summary>
	/// Reads 0 until setup has created the pointer array, and the pool size after that.
	/// </summary>
	public int Capacity
	{
		get
		{
			if (modelPtrArray_ == null) { return 0; }
			return modelPtrArray_.Length;
		}
	}

	public int Count { get { return activeList_.Count; } }

	/// <summary>
	/// Calls clear first, so a second setup drops the old pool and releases its pin before the new
	/// one is made. The array is pinned before any address is taken, so each stored address stays
	/// valid until clear frees the handle. Model is a struct, so clear() works on the array element
	/// itself. The free list starts as 0..count-1 in ascending order, and the setup queue gets the
	/// same capacity.
	/// </summary>
	public void setup( int count )
	{
		// reset
		clear();
		modelArray_ = new Model[count];
		modelPtrArray_ = new long[count];
		gcHandle_ = GCHandle.Alloc( modelArray_, GCHandleType.Pinned );
		for( int i = 0; i < count; ++i )
		{
			modelArray_[i].clear();
			modelPtrArray_[i] = Marshal.UnsafeAddrOfPinnedArrayElement( modelArray_, i ).ToInt64();
			freeList_.Add( i );
		}
		modelSetting_ = new ModelSetting( count );
	}
	
	/// <summary>
	/// The handle is freed only when an array exists, because calling Free on a GCHandle that was
	/// never allocated throws. Slots still active at this point are reported in the error log, and
	/// then both lists are emptied anyway.
	/// </summary>
	public void clear()
	{
		if( modelArray_ != null ) { gcHandle_.Free(); }
		modelArray_ = null;
		modelPtrArray_ = null;

		if( 1 <= activeList_.Count )
		{
			var sb = new System.Text.StringBuilder();
			sb.Append( "LannoriaModelBinder error. Please free model. activeList: " );
			sb.Append( "[" );
			for( int i = 0; i < activeList_.Count; ++i ) { sb.Append( activeList_[i] ).Append( "," ); }
			sb.Append( "]" );
			Debug.LogError( sb.ToString() );
		}
		activeList_.Clear();
		freeList_.Clear();
		isReBuildRenderList_ = false;
		renderList_ = null;
		setting_ = null;
		modelSetting_ = null;
	}

	/// <summary>
	/// Every active slot's clock is advanced before apply runs. Slots that are set up in apply
	/// start counting on the next frame.
	/// </summary>
	public void update( float dt )
	{
		for( int i = activeList_.Count - 1; 0 <= i; --i )
		{
			int id = activeList_[i];
			modelArray_[id].update( dt );
		}

		apply();
	}

	/// <summary>
	/// Skips the plugin call only when nothing is active and no alloc or free is pending. After the
	/// last free, one more call goes out with an empty list and a count of 0. renderList_ is
	/// rebuilt only when flagged, and it is then a copy of activeList_, so its length equals count.
	/// </summary>
	public void render()
	{
		int count = activeList_.Count;
		if( count == 0 && !isReBuildRenderList_ ) { return; }
		if( isReBuildRenderList_ )
		{
			renderList_ = activeList_.ToArray();
			isReBuildRenderList_ = false;
		}
		AppPlugin.PluginFunction_appendModels( modelPtrArray_, renderList_, count );
	}

	/// <summary>
	/// Runs the one-shot callback first, then sends all queued setupModel requests in a single
	/// batch. Throws if setup has not yet created modelSetting_.
	/// </summary>
	public void apply()
	{
		if( setting_ != null )
		{
			setting_();
			setting_ = null;
		}

		modelSetting_.apply( ref modelPtrArray_ );
	}

	/// <summary>
	/// Hands out the id at the front of the free list. Because free adds returned ids to the back,
	/// released slots are reused in the order they were freed. Returns -1 when the pool is full, so
	/// callers must check for it before indexing.
	/// </summary>
	public int alloc()
	{
		if( freeList_.Count == 0 ) { return -1; }
		int id = freeList_[0];
		if( freeList_.Remove( id ) )
		{
			activeList_.Add( id );
			isReBuildRenderList_ = true;
			return id;
		}
		return -1;
	}

	/// <summary>
	/// Negative ids and ids that are not active are ignored, so freeing the same id twice does
	/// nothing. Clearing the slot zeroes modelPtr_, which makes IsValid false, so update skips the
	/// slot until it is set up again.
	/// </summary>
	public void free( int id )
	{
		if( id < 0 ) { return; }
		if( activeList_.Remove( id ) )
		{
			modelArray_[id].clear();
			freeList_.Add( id );
			isReBuildRenderList_ = true;
		}
	}

	/// <summary>
	/// Only queues the request; it takes effect at the next apply. At most Capacity requests may be
	/// queued between two applies, since the queue arrays have that fixed length.
	/// </summary>
	public void setupModel( int id, uint modelName, uint shadowName )
	{
		modelSetting_.append( id, modelName, shadowName );
	}

	/// <summary>
	/// A negative id, such as a failed alloc, is ignored, but the id is not checked against
	/// Capacity.
	/// </summary>
	public void setPosition( int id, Vector3 position )
	{
		if( id < 0 ) { return; }
		modelArray_[id].x_ = position.x;
		modelArray_[id].y_ = position.y;
		modelArray_[id].z_ = position.z;
	}

	public void setShadowPosition( int id, Vector3 position )
	{
		if( id < 0 ) { return; }
		modelArray_[id].shadowX_ = position.x;
		modelArray_[id].shadowY_ = position.y;
		modelArray_[id].shadowZ_ = position.z;
	}

	public void setRotation( int id, float rotation )
	{
		if( id < 0 ) { return; }
		modelArray_[id].rotation_ = rotation;
	}

	/// <summary>
	/// Unlike setPosition, this does no id check, so the id must be a valid index.
	/// </summary>
	public void setScale( int id, Vector2 scale )
	{
		modelArray_[id].scaleX_ = scale.x;
		modelArray_[id].scaleY_ = scale.y;
	}

	/// <summary>
	/// Packs the colour with red in the low byte and alpha in the high byte. For example, r=255,
	/// g=0, b=0, a=255 gives 0xFF0000FF.
	/// </summary>
	public void setColor( int id, Color32 color )
	{
		modelArray_[id].color_ = ( uint )color.r | ( uint )color.g << 8 | ( uint )color.b << 16 | ( uint )color.a << 24;
	}

	// frame
	public void setAnimationId( int id, int animationId )
	{
		modelArray_[id].animationId_ = animationId;
		modelArray_[id].animationElapseTime_ = 0f;
		modelArray_[id].lastAnimationElapseTime_ = 0f;
		modelArray_[id].animationLoopCount_ = 0;
	}

	public int getAnimationLoopCount( int id )
	{
		return modelArray_[id].animationLoopCount_;
	}

	public void setAnimationLoop( int id, bool isLoop )
	{
		// Stored as an int rather than a bool, because a bool field would make Model
		// non-blittable, and a pinned GCHandle cannot be made for it.
		modelArray_[id].isLoopAnimation_ = isLoop ? 1 : 0;
	}

	public void setAnimationTime( int id, float dt )
	{
		modelArray_[id].animationElapseTime_ = dt;
	}

	public float getAnimationTime( int id )
	{
		return modelArray_[id].animationElapseTime_;
	}

	public float getCurrentAnimationEndTime( int id )
	{
		return modelArray_[id].getCurrentAnimationEndTime();
	}

	public void setLayer( int id, int layer )
	{
		modelArray_[id].layerId_ = layer;
	}

	public void setShadowId( int id, int shadowId )
	{
		modelArray_[id].shadowId_ = shadowId;
	}

	public void setShadowScale( int id, float scale )
	{
		modelArray_[id].shadowScale_ = scale;
	}

	public void setActive( int id, bool flag )
	{
		// Convert.ToUInt32 maps true to 1 and false to 0, which keeps the field blittable like
		// isLoopAnimation_.
		modelArray_[id].isActive_ = Convert.ToUInt32( flag );
	}

	public void setRender( int id, bool flag )
	{
		modelArray_[id].isRender_ = Convert.ToUInt32( flag );
	}


	/// <summary>
	/// Returns the stored end time of the given animation index on that slot, not of the one now
	/// playing. Any index outside 0..74 gives 0.
	/// </summary>
	public float getAnimationFrame( int id, int animationId )
	{
		return modelArray_[id].getAnimationEndTime( animationId );
	}

	/// <summary>
	/// Field order is the memory layout that goes out by address, so adding, removing or reordering
	/// fields changes what is read at each offset.
	/// </summary>
	public struct Model
	{
		// vector
		public float x_;
		public float y_;
		public float z_;

		public float rotation_;

		// shadow vector
		public float shadowX_;
		public float shadowY_;
		public float shadowZ_;
		/// <summary>
		/// Follows the three shadow floats, so the shadow position spans four 32-bit words.
		/// </summary>
		public uint shadowPosPad_;//4*1

		public float scaleX_;
		public float scaleY_;

		public uint color_;

		// animation
		public int animationId_;
		public int lastAnimationId_;
		public int isLoopAnimation_;
		public float animationElapseTime_;
		public float animationFrameSpeed_;
		public uint animationFrameId_;

		public int layerId_;

		/// <summary>
		/// In this class these are only zeroed by clear. Any nonzero value must arrive through the
		/// element's memory, whose address is published in modelPtrArray_.
		/// </summary>
		private long modelPtr_;
		private long animationPtr_;
		private long animationFramePtr_;

		public int animationLoopCount_;

		/// shadow
		public int shadowId_;
		private long shadowPtr_;
		private long shadowFramePtr_;
		public int lastShadowId_;
		public float shadowScale_;

		public uint isActive_;
		public uint isRender_;
		public float lastAnimationElapseTime_;
		uint animationCount_;
		/// <summary>
		/// Seventy-five separate fields rather than an array. An array field would be a reference
		/// and break the inline, pinnable layout, so each slot is reached through the switches
		/// below.
		/// </summary>
		float animationEndTime0_;
		float animationEndTime1_;
		float animationEndTime2_;
		float animationEndTime3_;
		float animationEndTime4_;
		float animationEndTime5_;
		float animationEndTime6_;
		float animationEndTime7_;
		float animationEndTime8_;
		float animationEndTime9_;
		float animationEndTime10_;
		float animationEndTime11_;
		float animationEndTime12_;
		float animationEndTime13_;
		float animationEndTime14_;
		float animationEndTime15_;
		float animationEndTime16_;
		float animationEndTime17_;
		float animationEndTime18_;
		float animationEndTime19_;
		float animationEndTime20_;
		float animationEndTime21_;
		float animationEndTime22_;
		float animationEndTime23_;
		float animationEndTime24_;
		float animationEndTime25_;
		float animationEndTime26_;
		float animationEndTime27_;
		float animationEndTime28_;
		float animationEndTime29_;
		float animationEndTime30_;
		float animationEndTime31_;
		float animationEndTime32_;
		float animationEndTime33_;
		float animationEndTime34_;
		float animationEndTime35_;
		float animationEndTime36_;
		float animationEndTime37_;
		float animationEndTime38_;
		float animationEndTime39_;
		float animationEndTime40_;
		float animationEndTime41_;
		float animationEndTime42_;
		float animationEndTime43_;
		float animationEndTime44_;
		float animationEndTime45_;
		float animationEndTime46_;
		float animationEndTime47_;
		float animationEndTime48_;
		float animationEndTime49_;
		float animationEndTime50_;
		float animationEndTime51_;
		float animationEndTime52_;
		float animationEndTime53_;
		float animationEndTime54_;
		float animationEndTime55_;
		float animationEndTime56_;
		float animationEndTime57_;
		float animationEndTime58_;
		float animationEndTime59_;
		float animationEndTime60_;
		float animationEndTime61_;
		float animationEndTime62_;
		float animationEndTime63_;
		float animationEndTime64_;
		float animationEndTime65_;
		float animationEndTime66_;
		float animationEndTime67_;
		float animationEndTime68_;
		float animationEndTime69_;
		float animationEndTime70_;
		float animationEndTime71_;
		float animationEndTime72_;
		float animationEndTime73_;
		float animationEndTime74_;

		int pad0;
		int pad1;
		int pad2;

		/// <summary>
		/// A slot with a zero modelPtr_ counts as not set up, and update leaves its clock
		/// untouched.
		/// </summary>
		public bool IsValid { get { return ( 0 != modelPtr_ ); } }

		/// <summary>
		/// Sets the defaults for a fresh slot: unit scale, opaque white colour (all bits set),
		/// looping on, layer 1, visible, no shadow (-1) and all animation end times 0.
		/// </summary>
		public void clear()
		{
			x_ = y_ = z_ = 0f;
			rotation_ = 0f;
			shadowX_ = shadowY_ = shadowZ_ = 0f;
			shadowPosPad_ = 0;
			scaleX_ = scaleY_ = 1f;
			color_ = uint.MaxValue;
			animationId_ = 0;
			lastAnimationId_ = -1;
			isLoopAnimation_ = 1;
			animationElapseTime_ = 0f;
			animationFrameSpeed_ = 1f;
			animationFrameId_ = 0;
			layerId_ = 1;
			animationFramePtr_ = animationPtr_ = modelPtr_ = 0;
			animationLoopCount_ = 0;
			lastShadowId_ = shadowId_ = -1;
			shadowPtr_ = shadowFramePtr_ = 0;
			shadowScale_ = 1f;
			isActive_ = 1;
			isRender_ = 1;
			lastAnimationElapseTime_ = 0.0f;
			animationCount_ = 0;
			for( int i = 0; i < animationEndTimeArrayCount_g; ++i ) { setAnimationEndTime( i, 0f ); }
		}

		/// <summary>
		/// Example: end time 2.0, elapsed 1.9 and dt 0.3 give 2.2, so the loop count goes up and
		/// elapsed wraps to 0.2. When looping is off, elapsed is not wrapped, so the count goes up
		/// again on every later update. An end time of 0 counts a loop each frame and resets
		/// elapsed to 0.
		/// </summary>
		public void update( float dt )
		{
			if( !IsValid ) { return; }
			animationElapseTime_ += dt;
			float endTime = getCurrentAnimationEndTime();
			if( endTime <= animationElapseTime_ )
			{
				++animationLoopCount_;

				if( isLoopAnimation_ == 0 ) { return; }
				if( 0f < endTime ) { animationElapseTime_ %= endTime; }
				else { animationElapseTime_ = 0f; }
			}
		}

		public float getCurrentAnimationEndTime()
		{
			return getAnimationEndTime( animationId_ );
		}

		/// <summary>
		/// Any index outside 0..74 falls to the default case and returns 0. update treats that as
		/// an end time of zero.
		/// </summary>
		public float getAnimationEndTime( int id )
		{
			switch( id )
			{
				case 0: return animationEndTime0_;
				case 1: return animationEndTime1_;
				case 2: return animationEndTime2_;
				case 3: return animationEndTime3_;
				case 4: return animationEndTime4_;
				case 5: return animationEndTime5_;
				case 6: return animationEndTime6_;
				case 7: return animationEndTime7_;
				case 8: return animationEndTime8_;
				case 9: return animationEndTime9_;
				case 10: return animationEndTime10_;
				case 11: return animationEndTime11_;
				case 12: return animationEndTime12_;
				case 13: return animationEndTime13_;
				case 14: return animationEndTime14_;
				case 15: return animationEndTime15_;
				case 16: return animationEndTime16_;
				case 17: return animationEndTime17_;
				case 18: return animationEndTime18_;
				case 19: return animationEndTime19_;
				case 20: return animationEndTime20_;
				case 21: return animationEndTime21_;
				case 22: return animationEndTime22_;
				case 23: return animationEndTime23_;
				case 24: return animationEndTime24_;
				case 25: return animationEndTime25_;
				case 26: return animationEndTime26_;
				case 27: return animationEndTime27_;
				case 28: return animationEndTime28_;
				case 29: return animationEndTime29_;
				case 30: return animationEndTime30_;
				case 31: return animationEndTime31_;
				case 32: return animationEndTime32_;
				case 33: return animationEndTime33_;
				case 34: return animationEndTime34_;
				case 35: return animationEndTime35_;
				case 36: return animationEndTime36_;
				case 37: return animationEndTime37_;
				case 38: return animationEndTime38_;
				case 39: return animationEndTime39_;
				case 40: return animationEndTime40_;
				case 41: return animationEndTime41_;
				case 42: return animationEndTime42_;
				case 43: return animationEndTime43_;
				case 44: return animationEndTime44_;
				case 45: return animationEndTime45_;
				case 46: return animationEndTime46_;
				case 47: return animationEndTime47_;
				case 48: return animationEndTime48_;
				case 49: return animationEndTime49_;
				case 50: return animationEndTime50_;
				case 51: return animationEndTime51_;
				case 52: return animationEndTime52_;
				case 53: return animationEndTime53_;
				case 54: return animationEndTime54_;
				case 55: return animationEndTime55_;
				case 56: return animationEndTime56_;
				case 57: return animationEndTime57_;
				case 58: return animationEndTime58_;
				case 59: return animationEndTime59_;
				case 60: return animationEndTime60_;
				case 61: return animationEndTime61_;
				case 62: return animationEndTime62_;
				case 63: return animationEndTime63_;
				case 64: return animationEndTime64_;
				case 65: return animationEndTime65_;
				case 66: return animationEndTime66_;
				case 67: return animationEndTime67_;
				case 68: return animationEndTime68_;
				case 69: return animationEndTime69_;
				case 70: return animationEndTime70_;
				case 71: return animationEndTime71_;
				case 72: return animationEndTime72_;
				case 73: return animationEndTime73_;
				case 74: return animationEndTime74_;
				default: break;
			}
			return 0f;
		}

		/// <summary>
		/// Not public. In this file it is used only by clear, to zero every slot, and an index
		/// outside 0..74 is ignored.
		/// </summary>
		void setAnimationEndTime( int id, float val )
		{
			switch( id )
			{
				case 0: animationEndTime0_ = val; break;
				case 1: animationEndTime1_ = val; break;
				case 2: animationEndTime2_ = val; break;
				case 3: animationEndTime3_ = val; break;
				case 4: animationEndTime4_ = val; break;
				case 5: animationEndTime5_ = val; break;
				case 6: animationEndTime6_ = val; break;
				case 7: animationEndTime7_ = val; break;
				case 8: animationEndTime8_ = val; break;
				case 9: animationEndTime9_ = val; break;
				case 10: animationEndTime10_ = val; break;
				case 11: animationEndTime11_ = val; break;
				case 12: animationEndTime12_ = val; break;
				case 13: animationEndTime13_ = val; break;
				case 14: animationEndTime14_ = val; break;
				case 15: animationEndTime15_ = val; break;
				case 16: animationEndTime16_ = val; break;
				case 17: animationEndTime17_ = val; break;
				case 18: animationEndTime18_ = val; break;
				case 19: animationEndTime19_ = val; break;
				case 20: animationEndTime20_ = val; break;
				case 21: animationEndTime21_ = val; break;
				case 22: animationEndTime22_ = val; break;
				case 23: animationEndTime23_ = val; break;
				case 24: animationEndTime24_ = val; break;
				case 25: animationEndTime25_ = val; break;
				case 26: animationEndTime26_ = val; break;
				case 27: animationEndTime27_ = val; break;
				case 28: animationEndTime28_ = val; break;
				case 29: animationEndTime29_ = val; break;
				case 30: animationEndTime30_ = val; break;
				case 31: animationEndTime31_ = val; break;
				case 32: animationEndTime32_ = val; break;
				case 33: animationEndTime33_ = val; break;
				case 34: animationEndTime34_ = val; break;
				case 35: animationEndTime35_ = val; break;
				case 36: animationEndTime36_ = val; break;
				case 37: animationEndTime37_ = val; break;
				case 38: animationEndTime38_ = val; break;
				case 39: animationEndTime39_ = val; break;
				case 40: animationEndTime40_ = val; break;
				case 41: animationEndTime41_ = val; break;
				case 42: animationEndTime42_ = val; break;
				case 43: animationEndTime43_ = val; break;
				case 44: animationEndTime44_ = val; break;
				case 45: animationEndTime45_ = val; break;
				case 46: animationEndTime46_ = val; break;
				case 47: animationEndTime47_ = val; break;
				case 48: animationEndTime48_ = val; break;
				case 49: animationEndTime49_ = val; break;
				case 50: animationEndTime50_ = val; break;
				case 51: animationEndTime51_ = val; break;
				case 52: animationEndTime52_ = val; break;
				case 53: animationEndTime53_ = val; break;
				case 54: animationEndTime54_ = val; break;
				case 55: animationEndTime55_ = val; break;
				case 56: animationEndTime56_ = val; break;
				case 57: animationEndTime57_ = val; break;
				case 58: animationEndTime58_ = val; break;
				case 59: animationEndTime59_ = val; break;
				case 60: animationEndTime60_ = val; break;
				case 61: animationEndTime61_ = val; break;
				case 62: animationEndTime62_ = val; break;
				case 63: animationEndTime63_ = val; break;
				case 64: animationEndTime64_ = val; break;
				case 65: animationEndTime65_ = val; break;
				case 66: animationEndTime66_ = val; break;
				case 67: animationEndTime67_ = val; break;
				case 68: animationEndTime68_ = val; break;
				case 69: animationEndTime69_ = val; break;
				case 70: animationEndTime70_ = val; break;
				case 71: animationEndTime71_ = val; break;
				case 72: animationEndTime72_ = val; break;
				case 73: animationEndTime73_ = val; break;
				case 74: animationEndTime74_ = val; break;
				default: break;
			}
		}
	}//public struct Model

	/// <summary>
	/// Holds queued setup requests in three parallel arrays, each indexed by arrival order, and
	/// sends them as one batch.
	/// </summary>
	public class ModelSetting
	{
		int[] ids_;
		uint[] modelNames_;
		uint[] shadowNames_;
		int count_;

		public ModelSetting( int count )
		{
			setup( count );
		}
		
		void setup( int count )
		{
			ids_ = new int[count];
			modelNames_ = new uint[count];
			shadowNames_ = new uint[count];
			count_ = 0;
		}

		/// <summary>
		/// Has no bounds check. The count+1-th append before an apply throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void append( int id, uint modelName, uint shadowName )
		{
			ids_[count_] = id;
			modelNames_[count_] = modelName;
			shadowNames_[count_] = shadowName;
			++count_;
		}

		/// <summary>
		/// Sends only the first count_ entries, then resets count_ so the arrays are reused. An
		/// empty queue makes no plugin call.
		/// </summary>
		public void apply( ref long[] models )
		{
			if( 0 < count_ )
			{
				AppPlugin.PluginFunction_setupModels( models, ids_, modelNames_, shadowNames_, count_ );
				count_ = 0;
			}
		}
	}//public class ModelSetting

	/// <summary>
	/// Each entry in the pointer array is the address of the element with the same index in the
	/// model array. These addresses are valid only while gcHandle_ keeps that array pinned.
	/// </summary>
	Model[] modelArray_;
	long[] modelPtrArray_;
	GCHandle gcHandle_;

	/// <summary>
	/// Each id from 0 to Capacity-1 sits in exactly one of these two lists. Because free skips ids
	/// that are not active, a double free cannot duplicate an id.
	/// </summary>
	List<int> freeList_ = new List<int>();
	List<int> activeList_ = new List<int>();

	/// <summary>
	/// Set by alloc and free, and cleared by render once it has copied activeList_ into
	/// renderList_.
	/// </summary>
	bool isReBuildRenderList_;
	int[] renderList_;

	/// <summary>
	/// A one-shot callback that the next apply invokes and then drops.
	/// </summary>
	Action setting_;
	ModelSetting modelSetting_;
}
}
