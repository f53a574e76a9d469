/*
 * Shows one pooled floating damage number. initDispFont takes a display object from the monster
 * manager's pool once, moves all its children onto the dropped-item layer and hides it. setup
 * needs that object, so it must run after initDispFont; it places, colors and enables the number.
 * FixedUpdate then raises it each tick, grows and fades it over 16 ticks, and finally hands this
 * component back to the manager and hides it again.
 */
using UnityEngine;
using System;

public class DamageTestDisplay : MonoBehaviour {

	GameObject allocParent_;

	PoliticBattleDamageFont	inst_;

	Color	clr;

	static Color CLR_DAMAGE		= new Color( 1.0f, 0.18f, 0.28f );
	static Color CLR_CRITICAL		= new Color( 1.0f, ( 141.0f / 255.0f ), ( 57.0f / 255.0f ) );
	static Color CLR_NODAMAGE		= new Color( 0.0f, 1.0f, 1.0f );
	static Color CLR_HEAL			= new Color( 0.0f, 1.0f, 0.0f );
	static string DROPPED_LAYER = "DropedRayer";

	bool	isFreeParent_;

	int	cnt_;
	int cntLimit_;

	float	cc_;
	float	ccl_;
	
	float	dispRate_ = 2.0f;

	Color	tmpEfxClr_ = new Color( 255.0f, 255.0f, 255.0f, 255.0f );

	public void initDispFont() {
		// The pool is asked only once; later calls reuse the same display object.
		if( allocParent_ == null ) {
			allocParent_ = PoliticMap.Instance.MonsterManager.allocDamageDisp();
			allocParent_.SetActive( true );
			inst_ = allocParent_.GetComponent< PoliticBattleDamageFont >();
			inst_.init();
			foreach( Transform cobj in inst_.GetComponentsInChildren<Transform>() ) {
				cobj.gameObject.layer = LayerMask.NameToLayer( DROPPED_LAYER );
			}
			allocParent_.SetActive( false );
		}

		// Kept disabled so FixedUpdate does nothing until setup enables it.
		this.enabled = false;
	}

	public void setup( int damage, Vector3 pos, Side.Type side, DamageParameter.HitParameter hit, float dispRange, bool isFreeParent ) {
		allocParent_.SetActive( true );
		
		Vector3	rpos = Vector3.zero;
		PoliticBattleDamageFont.DamageType	type = PoliticBattleDamageFont.DamageType.None;

		// Halved so each axis offset falls in ±half the range; a range of 4 gives offsets between
		// -2 and 2.
		dispRange = dispRange * 0.5f;
		rpos.Set( UnityEngine.Random.Range( -dispRange, dispRange ), UnityEngine.Random.Range( -dispRange, dispRange ), UnityEngine.Random.Range( -dispRange, dispRange ) );
		// Starts at zero scale and stays invisible until FixedUpdate grows it.
		inst_.transform.localScale = Vector3.zero;
		inst_.transform.position = pos + rpos;
		Vector3	dvec = ServiceLocator<PoliticMap>.Instance.MapCamera.transform.position - inst_.transform.position;
		dvec.Normalize();
		// Pushes the number 1000 units along the line toward the map camera, so it sits closer to
		// the camera than the hit point.
		inst_.transform.position += dvec * 1000.0f;
		PoliticUtil.billBoard( inst_.transform );

		clr = Color.white;
		// A critical hit sets both color and effect; a weak hit sets only the effect. The damage
		// sign then overrides the color: -30 shows "30" in green with no effect, and 0 shows cyan
		// but keeps any effect.
		if( hit.isCritical_ ) {
			if( side == Side.Type.Offense ) {
				clr = CLR_DAMAGE;
				type = PoliticBattleDamageFont.DamageType.OffenceDamage;
			} else {
				type = PoliticBattleDamageFont.DamageType.Critical;
				clr = CLR_CRITICAL;
			}
		} else if( hit.isWeakElement_ ) {
			type = PoliticBattleDamageFont.DamageType.Weak;
		}
		if( damage < 0 ) {
			clr = CLR_HEAL;
			type = PoliticBattleDamageFont.DamageType.None;
			damage = -damage;
		} else if( damage == 0 ){
			clr = CLR_NODAMAGE;
		}
		inst_.setFont( type, damage );
		inst_.Color = clr;

		cntLimit_ = 16;
		cnt_ = cntLimit_;
		cc_ = 0.0f;
		ccl_ = 0.0f;

		isFreeParent_ = isFreeParent;

		this.enabled = true;
	}

	void FixedUpdate() {
		if( inst_ == null ) {
			return;
		}

		Vector3	ppos = inst_.transform.position;
		ppos.y += 8.0f;
		inst_.transform.position = ppos;

		// Traced from 16: at counts 15 to 11 both values gain 0.2, reaching 1.0. At 7 to 1 alpha
		// loses 0.1, ending near 0.3. At 4 to 1 scale loses 0.1, ending near 0.6. The pool takes
		// the object back at 0.
		cnt_--;
		if( cnt_ <= 0 ) {
			PoliticMap.Instance.MonsterManager.freeDamageDispClass( this );
			inst_.transform.localScale = Vector3.zero;
			allocParent_.SetActive( false );
			this.enabled = false;
			return;
		}

		if( cnt_ < 8 ) {
			cc_ -= 0.1f;
		}

		if( cnt_ < 5 ) {
			ccl_ -= 0.1f;
		}

		if( cnt_ >= cntLimit_ - 5 ) {
			cc_ += 0.2f;
			ccl_ += 0.2f;
		}

		inst_.transform.localScale = Vector3.one * ccl_ * dispRate_;

		clr.a = cc_;
		inst_.Color = clr;

		// The effect gets white with the same alpha, so it fades together with the number; the one
		// field is reused on every tick.
		tmpEfxClr_.r = 1.0f;
		tmpEfxClr_.g = 1.0f;
		tmpEfxClr_.b = 1.0f;
		tmpEfxClr_.a = cc_;
		inst_.efxColor = tmpEfxClr_;
	}
}
