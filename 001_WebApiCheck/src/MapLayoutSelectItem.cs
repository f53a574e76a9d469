/*
 * Drives one slot in the map layout list: it shows the slot's thumbnail, comment, last-update
 * time, equip marker and status icons, and wires its background and comment-edit buttons. The slot
 * kind comes from its map manage id (1-3, 11-13 or 21), which setIds stores and uses to pick the
 * background, the buttons and the arrow. updateLayoutItem then reads the edit status and server
 * info to fill the slot, falling back to setupEmpty for non-editable maps. The item holds the
 * thumbnail texture and its material, and OnDestroy frees both.
 */
using System;
using UnityEngine;


/**
 * @brief 陣形プリセットデータ
 */
public class MapLayoutSelectItem : MonoBehaviour 
{
    #region SerializeField
    /// <summary>
    /// Parent of the thumbnail sprite and the arrow; setBg moves it under whichever background
    /// button is active.
    /// </summary>
    [SerializeField]
    private Transform objectRoot_ = null;
    [SerializeField]
    private GameObject emptyThumbnailPanel_ = null;
    [SerializeField]
    private SpriteText emptyThumbnailText_ = null;
    [SerializeField]
    private UIButton normalBgButton_ = null;
    [SerializeField]
    private UIButton choiceBgButton_ = null;
    [SerializeField]
    private GameObject equipMapPanel_ = null;
    [SerializeField]
    private SpriteText equipMapText_ = null;
    [SerializeField]
    private TextMesh commentText_ = null;
    [SerializeField]
    private UIButton commentEditLockBg_ = null;
    [SerializeField]
    private UIButton commentEditButton_ = null;
    [SerializeField]
    private SpriteText lastUpdateTitleText_ = null;
    [SerializeField]
    private SpriteText lastUpdateValueText_ = null;
    /// <summary>
    /// Status icons in display order; setMapStatus fills flags only for indices 0 (EditLock) and 1
    /// (HasRaided), so it needs at least two entries.
    /// </summary>
    [SerializeField]
    private GameObject[] mapStatusIcons_ = null;
    [SerializeField]
    private GameObject mask_ = null;
    [SerializeField]
    private GameObject mockDisablePanel_ = null;
    [SerializeField]
    private SpriteText mockDisableText_ = null;
    #endregion
    
    /// <summary>
    /// Created on the first non-null setThumbnail and reused afterwards.
    /// </summary>
    private SimpleSprite thumbnailSprite_ = null;
    /// <summary>
    /// Bit flags from PoliticMapEdit; after setMapStatus, any value with the NoEdit bit is stored
    /// as exactly NoEdit.
    /// </summary>
    private PoliticMapEdit.MapStatus mapStatus_;
    /// <summary>
    /// Material whose mainTexture shows the thumbnail; destroyed in OnDestroy.
    /// </summary>
    private Material cacheMaterial_;
    /// <summary>
    /// Stays null for league slots, since setIds passes no prefab, so ArrowActive reads false and
    /// ignores writes.
    /// </summary>
    private GameObject arrowObject_;
	
	
	public int MapManageId { get; set; }
	
	/// <summary>
	/// Derived from MapManageId on each call, so it reflects the id even before setIds assigns
	/// LayoutType.
	/// </summary>
	private bool isLeagueMap()
	{
		MapLayoutSelectView.LayoutType layoutType = this.getLayoutTypeByMapManageId(this.MapManageId);
		return (MapLayoutSelectView.LayoutType.League == layoutType);
	}
	
	public MapLayoutSelectView.LayoutType LayoutType { get; set; }
    
    public bool EquipMap
    {
        get
        {
            return this.equipMapPanel_.gameObject.activeSelf;
        }
        
        set
        {
            this.equipMapPanel_.gameObject.SetActive(value);
        }
    }
    
    public bool MaskActive
    {
        get { return this.mask_.activeSelf; }
        
        set { this.mask_.SetActive(value); }
    }
    
    public bool ArrowActive
    {
		get
		{
            bool isActive = false;
            
            if (null != this.arrowObject_)
            {
                isActive = this.arrowObject_.activeSelf;
            }
            
			return isActive;
		}
		
		set
		{
            if (null != this.arrowObject_)
            {
                this.arrowObject_.SetActive(value);
            }
		}
    }
    
    /// <summary>
    /// The first active status icon goes here, and each further one moves mapStatusIconSpan_ along
    /// x, e.g. 103 then 56.
    /// </summary>
    private readonly Vector3 mapStatusIconRootPos_ = new Vector3(103, -10, -2);
    private readonly Vector3 arrowScale_ = new Vector3(0.7f, 0.7f, 1.0f);
    private readonly float mapStatusIconSpan_ = -47;

    private string comment_ = string.Empty;
    public string Comment
    {
        get
        {
            return this.comment_;
        }

        set
        {
			// A league slot ignores the value and always shows the league message at full alpha;
			// otherwise a null or empty value shows placeholder text at half alpha, while the
			// getter still returns that value.
			if (isLeagueMap())
			{
                this.comment_ = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_LeagueMapComment");
				this.commentText_.text = this.comment_;
                this.commentText_.color = new Color(this.commentText_.color.r, this.commentText_.color.g, this.commentText_.color.b, 1.0f);
				return;
			}

            this.comment_ = value;
            
            if (String.IsNullOrEmpty(this.comment_))
            {
                this.commentText_.text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LayoutEmptyComment");
                this.commentText_.color = new Color(this.commentText_.color.r, this.commentText_.color.g, this.commentText_.color.b, 0.5f);
            }
            else
            {
                this.commentText_.text = this.comment_;
                this.commentText_.color = new Color(this.commentText_.color.r, this.commentText_.color.g, this.commentText_.color.b, 1.0f);
            }
        }
    }

    public string Name
    {
		get
		{
            MessageTableAccessor ma = Singleton<MessageTableAccessor>.Instance;
            string str = string.Empty;

            switch(this.LayoutType)
            {
                case MapLayoutSelectView.LayoutType.Ark:
                {
                    str = ma.getMessage("SystemMsg_LayoutDataNameFormat");
                    break;
                }
                case MapLayoutSelectView.LayoutType.Guild:
                {
                    str = ma.getMessage("SystemMsg_LayoutDataNameFormatGB");
                    break;
                }
                case MapLayoutSelectView.LayoutType.League:
                {
					str = ma.getMessage("SystemMsg_LayoutDataNameFormatLeague");
                    return str;
                }
                default:
                {
                    str = "{0}";
                    break;
                }
            }

            // The digit shown is the id's last decimal digit, e.g. 12 gives 2 in the guild format;
            // league slots return their message unformatted, and unknown types print the bare
            // digit.
            int id = this.MapManageId % 10;
            return StringUtil.format(str, id);
        }
    }

    private Texture2D thumbnailTexture_ = null;
    /// <summary>
    /// Owned by this item: setThumbnail destroys the previous texture and OnDestroy the current
    /// one, so a texture must not be used elsewhere after it is handed over.
    /// </summary>
    public Texture2D ThumbnailTexture
    {
        get
        {
            return this.thumbnailTexture_;
        }
    }

    #region Info
    /**
     * @brief デフォルトレイアウトの表示を行う
     */
    public void init()
    {
        // Resets every display part to the empty state; it leaves MapManageId alone, so setIds
        // configures the slot kind separately.
        this.emptyThumbnailText_.Text = string.Empty;
        this.setBg(false);
        MessageTableAccessor ma = Singleton<MessageTableAccessor>.Instance;

        // Runs the Comment setter, so a slot whose id is already 21 shows the league message
        // instead of the placeholder.
        this.Comment = string.Empty;
		this.commentEditLockBg_.gameObject.SetActive(true);
        this.commentEditButton_.gameObject.SetActive(false);
        
        this.lastUpdateTitleText_.Text = ma.getMessage("SystemMsg_LayoutLastUpdate");
        // -1 shows the dashed placeholder time.
        setLastUpdateTime(-1L);

        this.equipMapText_.Text = ma.getMessage("SystemMsg_LayoutSetting");
        this.EquipMap = false;

        this.MaskActive = false;
        for (int i = 0; i < this.mapStatusIcons_.Length; ++i)
        {
            this.mapStatusIcons_[i].gameObject.SetActive(false);
        }

        this.mask_.SetActive(false);
        this.mockDisablePanel_.gameObject.SetActive(false);
    }
    
    public void setIds(int mapManageId)
    {
        this.MapManageId = mapManageId;
        this.LayoutType = getLayoutTypeByMapManageId(mapManageId);
        
        // An id outside the known ranges gives LayoutType None, which matches no case and leaves
        // the buttons, background and arrow unchanged.
        switch(this.LayoutType)
        {
			case MapLayoutSelectView.LayoutType.League:
			{
                this.EquipMap = true;
				this.setBg(true);
				// A null callback wires nothing, so league slots get no choice action on their
				// background.
				setChoiceCallback(null);
				disableCommentEdit();
                instantiateArrow(null);
                this.ArrowActive = false;
				break;
			}
			
            case MapLayoutSelectView.LayoutType.Guild:
            {
                this.EquipMap = false;
                this.setBg(false);
                setCommentEditCallback(MapLayoutSelectView.Mode.Select);
                // Each call instantiates a new arrow and replaces arrowObject_.
                instantiateArrow(SceneResources.load<GameObject>("globalAssets.unity3d", "arrow"));
                this.ArrowActive = false;
                break;
            }
            
            case MapLayoutSelectView.LayoutType.Ark:
            {
                this.EquipMap = false;
                this.setBg(false);
                setCommentEditCallback(MapLayoutSelectView.Mode.Select);
                instantiateArrow(SceneResources.load<GameObject>("globalAssets.unity3d", "arrow"));
                this.ArrowActive = false;
                break;
            }
        }
    }

    public void updateLayoutItem(HashAccessor infoListHa)
    {
        PoliticMapEdit me = PoliticMap.Instance.Edit;
        // Status is applied first because isMapStatusNoEdit reads the stored value; a non-editable
        // map is reset by setupEmpty and skips the comment, time and thumbnail.
        PoliticMapEdit.MapStatus status = me.getMapStatus(this.MapManageId);
        this.setMapStatus(status);

        //編集ができないときはデフォルトマップ再設定
        if (isMapStatusNoEdit())
        {
            setupEmpty();
            return;
        }

        // Without server info the status is still applied, but the comment, time and thumbnail
        // stay as they were.
        if (infoListHa == null)
        {
            return;
        }
        
        //コメントや更新時間の記録があれば反映
        HashAccessor ha = infoListHa.getHashAccessor(this.MapManageId.ToString(), null);
        if (ha != null)
        {
            this.Comment = ha.getString("comment", string.Empty);
            long lastTime = ha.getLong("last_save_time", -1L);
            this.setLastUpdateTime(lastTime);
        }

        //サムネイル追加
        Texture2D tex = this.gameObject.GetComponent<MapThumbnailUtil>().getThumbnailTex(this.MapManageId, this.LayoutType);
        this.setThumbnail(tex);
    }
    
    public void instantiateArrow(GameObject arrowPrefab)
    {
        if (arrowPrefab == null)
        {
            return;
        }

        this.arrowObject_ = (GameObject)Instantiate(arrowPrefab);
        this.arrowObject_.transform.parent = this.objectRoot_;
        // Sits 3 units along -z from the empty-thumbnail panel, within objectRoot_.
        this.arrowObject_.transform.localPosition = this.emptyThumbnailPanel_.transform.localPosition + (Vector3.back * 3);
        this.arrowObject_.transform.localScale = this.arrowScale_;
    }

    public void setupEmpty()
    {
        MessageTableAccessor ma = Singleton<MessageTableAccessor>.Instance;

        this.EquipMap = false;
        this.setLastUpdateTime(-1L);
        // Writes the field directly, bypassing the Comment setter, so the text is blank rather
        // than the placeholder and the league override does not apply.
        this.comment_ = string.Empty;
        this.commentText_.text = this.comment_;
		this.commentEditLockBg_.gameObject.SetActive(true);
        this.commentEditButton_.gameObject.SetActive(false);
        this.emptyThumbnailPanel_.gameObject.SetActive(true);
        this.emptyThumbnailText_.Text = ma.getMessage("SystemMsg_LayoutNoneSetting");


        //サムネが残ってしまったので非表示
        if (null != this.thumbnailSprite_)
        {
            this.thumbnailSprite_.gameObject.SetActive(false);
        }
    }

    /**
    * @brief 編集不可だったマップを全消しされた時用
    */
    public void setThumbnailTextEmptyAndUnset()
    {
        MessageTableAccessor ma = Singleton<MessageTableAccessor>.Instance;
        // Only changes the empty-thumbnail text; the panel's visibility is left as it is.
        this.emptyThumbnailText_.Text = ma.getMessage("SystemMsg_LayoutDataAutoSetting");
    }

    /**
     * @brief 駐屯地グレーのマップはメッセージを変更
     */
    public void checkCanMockBattle()
    {
        // Either the EditLock or the HasRaided bit shows the mock-battle disabled panel and clears
        // the empty-thumbnail text.
        if (0 < ((int)PoliticMapEdit.MapStatus.EditLock & (int)this.mapStatus_) ||
            0 < ((int)PoliticMapEdit.MapStatus.HasRaided & (int)this.mapStatus_))
        {
            this.mockDisablePanel_.gameObject.SetActive(true);
            this.mockDisableText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MockBattleSelectDisable");
            this.emptyThumbnailText_.Text = string.Empty;

        }
    }

    /// <summary>
    /// Reparenting objectRoot_ makes the thumbnail and arrow show and hide together with the active
    /// background.
    /// </summary>
    public void setBg(bool choice)
    {
        if (choice)
        {
            this.choiceBgButton_.gameObject.SetActive(true);
            this.objectRoot_.parent = this.choiceBgButton_.transform;
            this.normalBgButton_.gameObject.SetActive(false);
            return;
        }
        
        this.normalBgButton_.gameObject.SetActive(true);
        this.objectRoot_.parent = this.normalBgButton_.transform;
        this.choiceBgButton_.gameObject.SetActive(false);
    }

    public void setLastUpdateTime(long unixTime)
    {
        string timeStr = string.Empty;

        // Negative times, such as the -1 used by init and setupEmpty, show a dashed placeholder.
        if(0 <= unixTime)
        {
            DateTime dt = ClockTimer.getDateTimeByUnixTime(unixTime);
            timeStr = TimeFormatter.Instance.formatDateTime_YMDHM_slash(dt);
        }
        else
        {
            timeStr = "----/--/-- --:--";
        }
        
        //ドイツ語のみ、最終更新のラベルを表示しない
        //※悲しいかな、ドイツ語の長文が入るUIに入りきらないというのがせいぜい
        if (isHideLastUpdateLabel())
        {
            // Hides the title's parent object and centres the value text at x 0 in its place.
            this.lastUpdateTitleText_.transform.parent.gameObject.SetActive(false);

            //タイトルを表示しないので、中身の文字の位置を調整する
            this.lastUpdateValueText_.SetAnchor(SpriteText.Anchor_Pos.Middle_Center);
            this.lastUpdateValueText_.SetAlignment(SpriteText.Alignment_Type.Center);
            this.lastUpdateValueText_.transform.SetLocalPosX(0);
        }
        else
        {
            this.lastUpdateTitleText_.transform.parent.gameObject.SetActive(true);
        }

        this.lastUpdateValueText_.Text = timeStr;
    }

    //最終更新のラベルを表示しない言語の判定
    private bool isHideLastUpdateLabel()
    {
        // Only the display language code "de" hides the label.
        string lang = ServiceLocator<Configs>.Instance.DispLanguage;

        bool isHide = false;

        switch (lang)
        {
            case "de":
                {
                    isHide = true;
                    break;
                }

            default:
                {
                    break;
                }
        }

        return isHide;
    }


    public void setThumbnail(Texture2D thumbnail)
    {
        // The previous texture is destroyed even when the new one is null, so a null call clears
        // the thumbnail.
        if (null != this.thumbnailTexture_)
        {
            Destroy(this.thumbnailTexture_);
            this.thumbnailTexture_ = null;
        }

        bool isEmpty = (null == thumbnail);
        this.emptyThumbnailPanel_.gameObject.SetActive(isEmpty);

        if (null != this.thumbnailSprite_)
        {
            this.thumbnailSprite_.gameObject.SetActive(!isEmpty);
        }

        if (isEmpty)
        {
            this.emptyThumbnailText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LayoutThumbnailNotFound");
            return;
        }

        this.thumbnailTexture_ = thumbnail;

        // First use builds the sprite under objectRoot_ at the empty panel's position, with its
        // own copy of the loaded material; the source asset is unloaded once copied.
        if (null == this.thumbnailSprite_)
        {
            this.thumbnailSprite_ = (new GameObject("thumbnail")).AddComponent<SimpleSprite>();
            this.thumbnailSprite_.transform.parent = this.objectRoot_;
            this.thumbnailSprite_.transform.localPosition = this.emptyThumbnailPanel_.transform.localPosition;
            MeshRenderer meshRenderer = this.thumbnailSprite_.gameObject.GetComponent<MeshRenderer>();

            Material shaderMat = SceneResources.load<Material>("layoutThumbnailMaterial");
            this.cacheMaterial_ = new Material(shaderMat);
            this.cacheMaterial_.SetColor("_Color", (Color)ColorTmp.White);

            meshRenderer.material = this.cacheMaterial_;
            meshRenderer.sharedMaterial = this.cacheMaterial_;

            this.thumbnailSprite_.pixelPerfect = false;
            this.thumbnailSprite_.autoResize = false;
            this.thumbnailSprite_.anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;

            Resources.UnloadAsset(shaderMat);
        }
        else
        {
            // Later calls re-read the renderer's material so the new texture goes onto what the
            // sprite draws.
            this.cacheMaterial_ = this.thumbnailSprite_.gameObject.GetComponent<Renderer>().material;
        }

        this.cacheMaterial_.mainTexture = this.thumbnailTexture_;

        Vector2 textureSize = new Vector2(this.thumbnailTexture_.width, this.thumbnailTexture_.height);
        Vector2 spriteSize = textureSize;
        // The sprite shows a 256 x 170 region, vertically centred; for a 256 x 256 texture the
        // offset y is 256 - (256 - 170) / 2 = 213.
        Vector2 pixelSize = new Vector2(256f, 170f);

        this.thumbnailSprite_.supposedTextureSize = spriteSize;
        this.thumbnailSprite_.Setup(textureSize.x, textureSize.y, new Vector2(0, textureSize.y - ((textureSize.y - pixelSize.y) / 2)), pixelSize);
        this.thumbnailSprite_.SetSize(pixelSize);
    }

    #endregion Info

    #region Event
    /// <summary>
    /// A null callback returns before wiring, leaving the button's current delegate in place.
    /// </summary>
    public void setChoiceCallback(Action<MapLayoutSelectItem> callback)
    {
        if (callback == null)
        {
            return;
        }

        HudUtil.setButtonDelegate(
			this.normalBgButton_,
			"nt_sys_000",
			() => {
				callback(this);
			},
			false
		);
    }

    /// <summary>
    /// Clears the button delegate and shows the lock background in place of the edit button.
    /// </summary>
    public void disableCommentEdit()
    {
        HudUtil.setButtonDelegate(
			this.commentEditButton_,
			string.Empty,
			null,
			false
		 );

		this.commentEditLockBg_.gameObject.SetActive(true);
        this.commentEditButton_.gameObject.SetActive(false);
    }

    public void setCommentEditCallback(MapLayoutSelectView.Mode mode = MapLayoutSelectView.Mode.Select)
    {
		// League slots always get the lock background; other slots need an EditMapLayoutComment on
		// the comment button, otherwise nothing changes.
		if (this.isLeagueMap())
		{
			this.commentEditLockBg_.gameObject.SetActive(true);
			this.commentEditButton_.gameObject.SetActive(false);
			return;
		}

        EditMapLayoutComment component = this.commentEditButton_.GetComponent<EditMapLayoutComment>();

        if (component == null)
        {
            return;
        }

        HudUtil.setButtonDelegate(
			this.commentEditButton_,
			"nt_sys_000",
			() => {
				// The mode is captured when the button is wired, so it applies to every later tap
				// until the button is rewired.
				component.commentEdit(this, mode);
			},
			false
		 );
		this.commentEditLockBg_.gameObject.SetActive(false);
        this.commentEditButton_.gameObject.SetActive(true);
    }
    
    public void setCommentEditCallback(Action<MapLayoutSelectItem> callback)
    {
        // Unlike the mode overload, this one wires the callback without the league check or the
        // component lookup.
        HudUtil.setButtonDelegate(
			this.commentEditButton_,
			"nt_sys_000",
			() => {
				callback(this);
			},
			false
		 );
		this.commentEditLockBg_.gameObject.SetActive(false);
        this.commentEditButton_.gameObject.SetActive(true);
    }
    #endregion Event
    
    
    #region MapStatus
    public void setMapStatus(PoliticMapEdit.MapStatus status)
    {
        this.mapStatus_ = status;

        // A status with the NoEdit bit is narrowed to exactly NoEdit, which clears the EditLock
        // and HasRaided icons and makes isMapMocBattle true.
        if (this.isMapStatusNoEdit())
        {
            this.mapStatus_ = PoliticMapEdit.MapStatus.NoEdit;
        }

        bool[] mapStateFlg = new bool[this.mapStatusIcons_.Length];
        mapStateFlg[0] = (0 < ((int)PoliticMapEdit.MapStatus.EditLock & (int)this.mapStatus_));
        mapStateFlg[1] = (0 < ((int)PoliticMapEdit.MapStatus.HasRaided & (int)this.mapStatus_));
        // Either icon flag also sets the empty-thumbnail text.
        if(mapStateFlg[0] || mapStateFlg[1])
        {
            this.emptyThumbnailText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LayoutNoneSetting");
        }

        Vector3 iconAlignBasePos = this.mapStatusIconRootPos_;
        // Only active icons take a position, so the first active one sits at the root position
        // whatever its index.
        for (int i = 0; i < this.mapStatusIcons_.Length; ++i)
        {
            GameObject state = this.mapStatusIcons_[i];
            bool active = mapStateFlg[i];
            state.SetActive(active);

            if (mapStateFlg[i])
            {
                state.transform.localPosition = iconAlignBasePos;
                iconAlignBasePos.x += this.mapStatusIconSpan_;
            }
        }
    }

    public bool isMapStatusNone()
    {
        // Exact comparison, so any set bit makes it false.
        return (this.mapStatus_ == PoliticMapEdit.MapStatus.None);
    }

    public bool isMapStatusNoEdit()
    {
        // A bit test, unlike isMapMocBattle, which compares for equality; once setMapStatus has
        // run, the two agree.
        return (0 < ((int)PoliticMapEdit.MapStatus.NoEdit & (int)this.mapStatus_));
    }

    public bool isMapMocBattle()
    {
        return (this.mapStatus_ == PoliticMapEdit.MapStatus.NoEdit);
    }
    #endregion MapStatus


    private void OnDestroy()
    {
        // Releases the texture and the material copy this item owns.
        if (null != this.thumbnailTexture_)
        {
            Destroy(this.thumbnailTexture_);
        }

        if (null != this.cacheMaterial_)
        {
            Destroy(this.cacheMaterial_);
        }
    }

    private MapLayoutSelectView.LayoutType getLayoutTypeByMapManageId(int mapManageId)
    {
        // Known ids: 1-3 Ark, 11-13 Guild, 21 League; any other id, including the default 0, gives
        // None.
        switch (mapManageId)
        {
            case 1:
            case 2:
            case 3:
            {
                return MapLayoutSelectView.LayoutType.Ark;
            }

            case 11:
            case 12:
            case 13:
            {
                return MapLayoutSelectView.LayoutType.Guild;
            }

            case 21:
            {
                return MapLayoutSelectView.LayoutType.League;
            }

            default:
            {
                return MapLayoutSelectView.LayoutType.None;
            }
        }
    }
}
