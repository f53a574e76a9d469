using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;

public static class PoliticUtil
{
	//---------------------------------------------------------------------------
	public const float				sin45_g = 0.70710677f;
	public static Vector3			compassVecN_g = new Vector3(1f,0,0);
	public static Vector3			compassVecE_g = new Vector3(0,0,-1f);
	public static Vector3			compassVecS_g = new Vector3(-1f,0,0);
	public static Vector3			compassVecW_g = new Vector3(0,0,1f);

    //---------------------------------------------------------------------------
    static Dictionary<Transform,string> transNameList_ = new Dictionary<Transform,string>();
    [Conditional("WRITE_DEBUG_LOG")]
    public static void writeLog(object obj)
    {
    }

    public static float fixedDeltaTime
    {
        get { return Rounder.Cutoff(Time.fixedDeltaTime); }
    }

    public static Vector2 getRotate90(Vector2 v)
    {
        return new Vector2(-v.y, v.x);
    }

    // 外積を使って4方向のうちの一方向を求める
    public static Vector2 getDir4(Vector2 v, Vector2 defaultV)
    {
        float sm = Mathf.Abs(v.y) - Mathf.Abs(v.x);
        if (0f > sm || (0f == sm && 0f != v.x)) return new Vector2(Mathf.Sign(v.x), 0f);
        if (0f < sm) return new Vector2(0f, Mathf.Sign(v.y));
        return defaultV;
    }

	public static float getAngleDistance(float degA, float degB)
	{
		return Mathf.Abs(Mathf.DeltaAngle(degA,degB));
	}

	public static Vector3 deltaAngle(Vector3 eulerA,Vector3 eulerB)
	{
		Vector3 deg = new Vector3(Mathf.DeltaAngle(eulerA.x,eulerB.x),Mathf.DeltaAngle(eulerA.y,eulerB.y),Mathf.DeltaAngle(eulerA.z,eulerB.z));
		return deg;
	}

	public static Vector3 vectorXY_to_XYZ(Vector2 v)      {return new Vector3(v.x, v.y, 0);}
	public static Vector3 vectorXZ_to_XYZ(Vector2 v)      {return new Vector3(v.x, 0,   v.y);}
	public static Vector3 vectorXYZ_to_XZ(Vector3 v)      {return new Vector2(v.x, v.z);}
	public static Vector3 vectorXYZ_to_XY(Vector3 v)      {return new Vector2(v.x, v.y);}

    [System.Obsolete("use sec2UFrame or sec2FFrame", true)]
	public static float sec2Frame(float sec)			{return sec2FFrame(sec);}
	public static float sec2UFrame(float sec)			{return Application.targetFrameRate * sec;}
	public static float sec2FFrame(float sec)			{return sec / Time.fixedDeltaTime;}
	public static int sec2FFrameInt(float sec)			{return (int)(sec / Time.fixedDeltaTime);}
	public static float fframe2Sec(float fframe)		{return fframe * Time.fixedDeltaTime;}

    // deltaTimeにcurTimeとprevTimeが含まれるかのチェック
    // X-deltaTime < (int(X / cycleSec) * cycleSec) && X < curTime
    public static bool isTargetFrame(float cycleSec, float curTime, float deltaTime)
    {
        float prevTime = curTime - deltaTime;
        float cycleTime = (int)(curTime / cycleSec) * cycleSec;
        return prevTime < cycleTime;
    }

    public static bool isTargetUFrame(float cycleSec)
    {
        return isTargetFrame(cycleSec, Time.time, Time.deltaTime);
    }

    //---------------------------------------------------------------------------
    // 地面と平行な片方のモデルの表示レイヤーを上げる assy_comp_01をプロトタイプ参考
    public static Vector3		getRenderPriorityUpper(float plusY)
	{
		float sy = plusY * sin45_g;
		float sxz = -sy;
		float syz = -sy;
		return new Vector3(sxz, plusY, syz);
	}

    // 高さ位置から任意高度position.yに於ける位置に変換する
    //
    // fromPosをposition.yの高度に、地面位置200.yとして射影変換する
    //
    public static Vector3  toGroundPos(Vector3  pos, float priority)
    {
        float dy = pos.y - priority;
        float dxz = dy * sin45_g;
        pos.x += dxz;
        pos.z += dxz;
        pos.y  = priority;
        return pos;
    }

    //---------------------------------------------------------------------------
	//
	// (y-camy)をmap色成分とすると、Camera.camy-Map.camy地点のポジションの深さが調べられる
	public static Vector3 toCameraFocusPos(Vector3 pos,Vector3 camPos)
	{
		float dy = camPos.y-pos.y;
        float dxz = dy*sin45_g;
        pos.x -= dxz;
        pos.z -= dxz;
		pos.y = camPos.y;
		return pos;
	}

    //---------------------------------------------------------------------------
	// マップオブジェクト座標系
	// マップオブジェクト座標系  マップ中心と画面座標はイコール +X方向が右カメラ手前
	// 画面座標から座標系に 変換するときのY軸は(70/30)を求めるためのfloat
	public static Vector3 screenToWorldPos(Vector2 sc)
	{
		return screenToWorldPos(sc.x,sc.y);
	}

	public static Vector3 screenToWorldPos(float scx,float scy)
	{
		float sx = scx * sin45_g;
		float sz = -sx;
		return new Vector3(sx,-scy / sin45_g,sz);
	}

	public static Vector3 screenToWorldXZPos(float scx,float scy)
	{
		Vector3 pos = screenToWorldPos(scx,scy);
		return pos + getRenderPriorityUpper(-pos.y);
	}

    public static bool isInside1D(float p1, float len1, float p2, float len2)
    {
        return (p1 <= p2) && (p2 + len2 <= p1 + len1);
    }

    public static bool isInside2D(Rect a, Rect b)
    {
        if (!isInside1D(a.x, a.width, b.x, b.width))
            return false;
        return isInside1D(a.y, a.height, b.y, b.height);
    }

    public static bool isHit1D(float p1, float len1, float p2, float len2)
    {
        float m = Mathf.Min(p1 + len1, p2 + len2);
        float M = Mathf.Max(p1, p2);
        float d = m - M;
        return 0f <= d;
    }

    public static bool isHit2D(Rect a, Rect b)
    {
        if (!isHit1D(a.x, a.width, b.x, b.width))
            return false;
        return isHit1D(a.y, a.height, b.y, b.height);
    }

    // rayStartとrayEndを外接線とする矩形と矩形が交差するかどうか（rayは無限長で判定）
    public static bool isHitLineAndRect(Rect r, Vector2 ls, Vector2 le)
    {
        // 判定しやすいように、矩形の形で表現する
        Rect r2 = new Rect(
            Mathf.Min(ls.x, le.x), 
            Mathf.Min(ls.y, le.y),
            Mathf.Abs(le.x - ls.x) + 1,
            Mathf.Abs(le.y - ls.y) + 1
            );

        // あたり判定
        if (!isHit2D(r2, r))
            return false;

        // 両方の矩形が重なっているなら、交差しているとみなす
        if (isInside2D(r, r2))
            return true;

        // 交点を求めて存在するなら当たった
        float minX = r.x;
        float minY = r.y;
        float maxX = r.x + r.width;
        float maxY = r.y + r.height;
        Vector2 min = new Vector2(minX, minY);
        Vector2 minY2 = new Vector2(minX, maxY);
        Vector2 max = new Vector2(maxX, maxY);
        Vector2 maxY2 = new Vector2(maxX,minY);

        if (
            crossCheck(ls, le, min, maxY2) ||
            crossCheck(ls, le, minY2, max) ||
            crossCheck(ls, le, min, minY2) ||
            crossCheck(ls, le, maxY2, max)
            )
        {
                return true;
        }
        return false;
    }

    // rayStartとrayEndを外接線とする矩形の無限長ベクトルと、矩形が交差するかどうか
    // （判定が難しいところは、交点出力が全部ゼロになることがある）
    public static bool getCrossLine(Rect rect, Vector2 rayStart, Vector2 rayEnd, out Vector2 outLineS, out Vector2 outLineE)
    {
        outLineS = new Vector2();
        outLineE = new Vector2();

        // 判定しやすいように、矩形の形で表現する
        Rect r2 = new Rect(
            Mathf.Min(rayStart.x, rayEnd.x),
            Mathf.Min(rayStart.y, rayEnd.y),
            Mathf.Abs(rayEnd.x - rayStart.x),
            Mathf.Abs(rayEnd.y - rayStart.y)
            );

        // あたり判定
        if (!isHit2D(r2, rect))
            return false;

        // 重なっているようなら、rayStartを矩形の幅と高さの和だけ延長する
        if (isInside2D(rect, r2))
        {
            rayStart += (rayStart - rayEnd).normalized * (rect.width + rect.height);
        }

        // 交点を求めて存在するなら当たった
        float minX = rect.x;
        float minY = rect.y;
        float maxX = rect.x + rect.width;
        float maxY = rect.y + rect.height;
        Vector2 min = new Vector2(minX, minY);
        Vector2 minY2 = new Vector2(minX, maxY);
        Vector2 max = new Vector2(maxX, maxY);
        Vector2 maxY2 = new Vector2(maxX, minY);


        if (crossCheck(rayStart, rayEnd, min, maxY2))
        {
            outLineS = min;
            outLineE = maxY2;
            PoliticUtil.writeLog("isCross1: " + rayStart + "-" + rayEnd + "," + min + "-" + maxY2);
            return true;
        }
        if (crossCheck(rayStart, rayEnd, maxY2, max))
        {
            outLineS = maxY2;
            outLineE = max;
            PoliticUtil.writeLog("isCross2: " + rayStart + "-" + rayEnd + "," + maxY2 + "-" + max);
            return true;
        }
        if (crossCheck(rayStart, rayEnd, max, minY2))
        {
            outLineS = max;
            outLineE = minY2;
            PoliticUtil.writeLog("isCross3: " + rayStart + "-" + rayEnd + "," + max + "-" + minY2);
            return true;
        }
        if (crossCheck(rayStart, rayEnd, minY2, min))
        {
            outLineS = minY2;
            outLineE = min;
            PoliticUtil.writeLog("isCross4: " + rayStart + "-" + rayEnd + "," + minY2 + "-" + min);
            return true;
        }

        // ここから先はありえないはず！
        return false;
    }

    /// <summary>
    ///最短距離となる点を返す
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p"></param>
    /// <param name="isSegment">線分の場合はtrueを指定する。</param>
    /// <returns></returns>
    public static Vector2 nearestPointOnLine(Vector2 p1, Vector2 p2, Vector2 p, bool isSegment = true)
    {
        var v = p2 - p1;

        if (v.sqrMagnitude == 0f) return p1;

        var t = (v.x * (p - p1).x + v.y * (p - p1).y) / v.sqrMagnitude;

        if (isSegment)
        {
            if (t < 0) return p1;
            if (t > 1) return p2;
        }

        var ret = new Vector2((1 - t) * p1.x + t * p2.x, (1 - t) * p1.y + t * p2.y);

        return ret;
    }

    /// <summary>
    /// 線と点の距離を求める
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p"></param>
    /// <param name="isSegment">線分の場合はtrueを指定する。</param>
    /// <returns></returns>
    public static float lineToPointDistance(Vector2 p1, Vector2 p2, Vector2 p, bool isSegment = true)
    {
        return (p - nearestPointOnLine(p1, p2, p, isSegment)).magnitude;
    }

    /// <summary>
    /// 線分p1,p2 と直線p3,p4の交差判定する
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p3"></param>
    /// <param name="p4"></param>
    /// <returns></returns>
    public static bool crossCheck(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
        //直線の方程式ax+by+c=0とする
        Vector2 V = p2 - p1;
        float a = -V.y;
        float b = V.x;

        //方程式を「長さ1の法線ベクトル」に変換するため、法線ベクトルの大きさで全体をわる
        float s = Mathf.Sqrt(a * a + b * b); s = (0 < s) ? 1f / s : s;

        a *= s;
        b *= s;
        Vector2 Vc = p4 - p3;
        float c = -(p1.x * a + p1.y * b);

        float ip = a * Vc.x + b * Vc.y;
        if (0 == ip) return false;

        //交点のパラメータを計算
        float t = -(a * p3.x + b * p3.y + c) / ip;
        if (0 >= t || 1 < t) return false;

        //交点の座標を計算
        float vx = p3.x + Vc.x * t;
        float vy = p3.y + Vc.y * t;

        float ip2 = (p1.x - vx) * (p2.x - vx) + (p1.y - vy) * (p2.y - vy);
        return ip2 <= 0;
    }

    # if true
    //
    // lineはdirの単位ベクトル 
    //
    public static bool isLineTouchBall(Vector3 lineDir,Vector3 linePoint,Vector3 ballCenter,float ballRadius)
    {
        Vector3 v = linePoint - ballCenter;
        float b   = lineDir.x*v.x + lineDir.y*v.y + lineDir.z*v.z;
        float c   = v.x*v.x + v.y*v.y + v.z*v.z - ballRadius*ballRadius;
        float a   = lineDir.x*lineDir.x + lineDir.y*lineDir.y + lineDir.z*lineDir.z;
        float d   = b*b - a*c;

        return (d >= 0);
    }
    #endif

	# if true
	// タッチレイがオブジェクトの大きさに被っているかIsTouch
	// マップ用のマトリクスでオブジェクトCenterからスクリーン方向CameraDirに対するの円周内かのIsTouch
	public static bool isTouchObj(Vector3 touchPos,Vector3 objPos,float objRadius)
	{
		PoliticMap on = ServiceLocator<PoliticMap>.Instance;
		return isLineTouchBall(on.MapCamera.getDirection(),touchPos,objPos,objRadius);
	}

	#endif


    public static float getTouchDepth(Vector3 lineDir,Vector3 linePoint,Vector3 ballCenter,float ballRadius)
    {
        Vector3 v = linePoint - ballCenter;
        float b   = lineDir.x*v.x + lineDir.y*v.y + lineDir.z*v.z;
        float c   = v.x*v.x + v.y*v.y + v.z*v.z - ballRadius*ballRadius;
        float a   = lineDir.x*lineDir.x + lineDir.y*lineDir.y + lineDir.z*lineDir.z;
        float d   = b*b - a*c;
        return d < 0 ? 0f : b;
    }

    // ゲーム用
    public static float getTouchObjDepth(Vector3 touchPos,Vector3 objPos,float objRadius)
    {
        PoliticMap on = ServiceLocator<PoliticMap>.Instance;
        return getTouchDepth(on.MapCamera.getDirection(),touchPos,objPos,objRadius);
    }
    //---------------------------------------------------------------------------
#if true // パネルコンポが回転する--------------------------------------------------
    public static void billBoard(Transform transform)
    {
        PoliticMapCamera camera = ServiceLocator<PoliticMap>.Instance.MapCamera;
        Transform cameraTransform = camera.transform;
        transform.LookAt(transform.position + (cameraTransform.rotation * Vector3.forward),
            cameraTransform.rotation * Vector3.up);
    }

    public static void billBoard_simple(Transform transform)
    {
        PoliticMapCamera camera = ServiceLocator<PoliticMap>.Instance.MapCamera;
        Transform cameraTransform = camera.transform;


        transform.LookAt(cameraTransform.position);
    }

#endif

    // Transform取得=======
    public static Transform findNode(Transform[] nodes,string name)
    {
        if (nodes != null)
        {
            for (int i = nodes.Length-1; i>=0; i--)
            {
                if(nodes[i] != null)
                {
                    if (!transNameList_.ContainsKey(nodes[i]))
                        transNameList_.Add(nodes[i], nodes[i].name);
                    if (name == transNameList_[nodes[i]])
                        return nodes[i];
                }
            }
        }
        return null;
    }

    public static Transform findNode(GameObject model,string name)
    {
        if (model != null)
        {
            return findNode(model.GetComponentsInChildren<Transform>(), name);
        }
        return null;
    }

    public static void clearNodeUtilList()
    {
        transNameList_.Clear();
    }

	//---------------------------------------------------------------------------
	public static void playAnimation(Animation anim,string motionFile,float playSpeed,float startTime,WrapMode playType)
	{
		if(anim != null)
		{
			anim.CrossFade(motionFile);
			anim[motionFile].speed = playSpeed;
			anim[motionFile].time = startTime;
			anim[motionFile].wrapMode = playType;
		}
	}

	public static void playAnimation(Animation anim,string motionFile,WrapMode playType)
    {
		playAnimation(anim,motionFile,1,0,playType);
	}
	
	public static void playAnimationSelf(Animation anim,string motionFile,WrapMode playType)
	{
		playAnimation(anim,motionFile,0,0,playType);
	}

    public static void playAnimationSelf(Animation anim, string motionFile, float startTime, WrapMode playType)
    {
        playAnimation(anim, motionFile, 0, startTime, playType);
    }
	
	public static void stopAnimation(Animation anim,string motionFile)
    {
		if(anim != null)
        {
			anim.Stop();
			anim[motionFile].speed = 0;
			anim[motionFile].time = 0;
		}
	}

	//---------------------------------------------------------------------------
	// AnimatorComponent========
	// パスでタマ読み込み
    public static GameObject loadAnimator(string animFile,out Animator anim)
    {
        GameObject model = MonoBehaviour.Instantiate(SceneResources.load<GameObject>(animFile)) as GameObject;
		anim = model.gameObject.GetComponent<Animator>();
        model.SetActive(false);
        return model;
    }

	public struct AnimatorStruct
	{
		public GameObject model_;
		public Animator anim_;
		public string animFile_;
		public Vector3 offsetPos_;
		
		public Transform node_
		{
			get
			{
				return model_.transform.parent;
			}
			set
			{
				model_.transform.parent = value;
			}
		}
		
		public Quaternion rotate_
		{
			get
			{
				return model_.transform.rotation;
			}
			set
			{
				model_.transform.rotation = value;
			}
		}
		
		//---------------------------------------------------------------------------
		public void load(string animFile)
		{
			model_ = loadAnimator(animFile,out anim_);
			animFile_ = animFile;
			rotate_ = Quaternion.identity;
			offsetPos_ = Vector3.zero;
		}
		
		public void free()
		{
			MonoBehaviour.DestroyObject(anim_);
			MonoBehaviour.DestroyObject(model_);
			anim_ = null;
			model_ = null;
		}
		
		public void play()
		{
			playAnimator(model_,anim_,animFile_,rotate_,node_,offsetPos_);
		}
		
		public void stop()
		{
			stopAnimator(model_,anim_);
		}
	}
	
	//---
    public static AnimatorStruct loadAnimator(string animFile)
    {
        AnimatorStruct ret = new AnimatorStruct();
        ret.model_ = loadAnimator(animFile,out ret.anim_);
		ret.animFile_ = animFile;
        ret.rotate_ = Quaternion.identity;
		ret.offsetPos_ = Vector3.zero;
        return ret;
    }
    // 再生　
    // 親マトリクスが無い場合
    public static void playAnimator(GameObject model,Animator anim,string motionFile,Quaternion rotate)
    {
        model.SetActive(true);
        model.transform.rotation = rotate;
        anim.Play(motionFile, -1, 0);
    }

    public static void playAnimator(GameObject model, Animator anim, string motionFile, Quaternion rotate,Vector3 pos)
    {
        model.SetActive(true);
        model.transform.rotation = rotate;
        model.transform.position = pos;
        anim.Play(motionFile, -1, 0);
    }
	// 親マトリクスが有る場合
	public static void playAnimator(GameObject model,Animator anim,string motionFile,Quaternion rotate,Transform node,Vector3 offset)
	{
		model.SetActive(true);
		model.transform.rotation = rotate;
		model.transform.parent = node;
		model.transform.localPosition = offset;
		anim.Play(motionFile, -1, 0);
	}
	// 停止
	public static void stopAnimator(GameObject model,Animator anim)
	{
		model.SetActive(false);
	}

    //---------------------------------------------------------------------------
    // パネルコンポーネントのマテリアル色変更

    public static GameObject paintGameObject(GameObject go,Color color)
    {
        go.GetComponent<Renderer>().material.color = color;
        return go;
    }

    //---------------------------------------------------------------------------
    public struct UVScrollStruct
    {
        public GameObject model_;
        public Renderer renderer_;
        public Material[] materials_;
        public Material currentMaterial_;
        public Rect texRect_;
        public Texture currentTexture_;
        public string texName_;
        public float uvV_;
        public float scrX_;
        public Vector2 offset_;
        public Vector2 scale_;

        public void setup(GameObject model,string materialQueryStr,string textureName,float scrollVelocity)
        {
            model_ = model;
            renderer_ = model.GetComponentInChildren<SkinnedMeshRenderer>();
            materials_ = renderer_.materials;

            for (int i = 0; i != materials_.Length; ++i)
            {
                if(materials_[i].name.Contains(materialQueryStr))
                {
                    currentMaterial_ = materials_[i];
                    break;
                }
            }
            uvV_ = scrollVelocity;
            scrX_ = 0f;
            offset_ = Vector2.zero;
            scale_ = Vector2.one;
            currentTexture_ = currentMaterial_.mainTexture;
            texName_ = textureName;
        }

        public void update()
        {
            updateUVScroll(ref this, Time.fixedDeltaTime);
        }
    }

    public static UVScrollStruct setupUVScroll(GameObject model,string materialQueryStr,string textureName,float scrollVelocity)
    {
        UVScrollStruct uvss = new UVScrollStruct();
        uvss.model_ = model;
        uvss.renderer_ = model.GetComponentInChildren<SkinnedMeshRenderer>();
        uvss.materials_ = uvss.renderer_.materials;

        for (int i = 0; i != uvss.materials_.Length; ++i)
        {
            if(uvss.materials_[i].name.Contains(materialQueryStr))
            {
                uvss.currentMaterial_ = uvss.materials_[i];
                break;
            }
        }
        uvss.uvV_ = scrollVelocity;
        uvss.scrX_ = 0f;
        uvss.offset_ = Vector2.zero;
        uvss.scale_ = Vector2.one;
        uvss.currentTexture_ = uvss.currentMaterial_.mainTexture;
        uvss.texName_ = textureName;
        return uvss;
    }

    public static void updateUVScroll(ref UVScrollStruct uvss,float deltaTime)
    {
        uvss.scrX_ += uvss.uvV_ * deltaTime;
        uvss.offset_.x = uvss.texRect_.x / uvss.currentTexture_.width;
        uvss.offset_.y = uvss.texRect_.y / uvss.currentTexture_.height + uvss.scrX_;
        uvss.currentMaterial_.SetTextureOffset(uvss.texName_, uvss.offset_);
        uvss.currentMaterial_.SetTextureScale(uvss.texName_, uvss.scale_);
    }

    public static void addTargetNode(GameObject bodyModel, IPoliticTarget targetHolder, PoliticTargetManager targetManager, string nodeName, int nodeId,long hpL,PoliticRange range, float radius)
    {
        var body = findNode(bodyModel, nodeName);
        if (null == body) return;
        PoliticTargetNode treasureHeadTarget = new PoliticTargetNode(targetHolder, nodeId, nodeName, body);
        treasureHeadTarget.Radius = radius;
        treasureHeadTarget.Range = range;
        treasureHeadTarget.HpL = hpL;
        targetManager.addTargetPoint(treasureHeadTarget);
        targetManager.activateAll(true);
    }

    public static void addTargetNode(GameObject bodyModel, IPoliticTarget targetHolder, PoliticTargetManager targetManager, string nodeName, int nodeId, float radius)
    {
        addTargetNode(bodyModel, targetHolder, targetManager, nodeName, nodeId, 200L, PoliticRange.Both, radius);
    }

    public static void playSound(string fileName)
    {
        SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
        soundPlayer.sePlay(fileName);
    }

    public static bool isInBattleField(Vector3 pos)
    {
        var field = PoliticMap.Instance.Field;
        if(field.MainGrid.isInside(pos))
        {
            return true;
        }
        return false;
    }

    public static Vector3 getSnappedWorldPosition(Vector3 pos)
    {
        var field = PoliticMap.Instance.Field;
        return field.MainGrid.snapWorldPosition(pos);
    }
}
