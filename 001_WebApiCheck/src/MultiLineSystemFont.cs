using System.Collections.Generic;
using UnityEngine;
using System;


public class MultiLineSystemFont : MonoBehaviour {
	[SerializeField] private TextMesh originalTextMesh_;
	[SerializeField] private Transform root_;
	public float lineSpan_ = 0;

	private bool isSetup = false;
	private List<TextMesh> textMeshList_;
	public string Text_ {
		get { return text_; }
		set { setText(value); }
	}
	private string text_;
	public TextAnchor Anchor_ {
		get { return anchor_; }
		set { setAnchor(value); }
	}
	private TextAnchor anchor_;
	public Color Color_ {
		get { return color_; }
		set { setColor(value); }
	}
	private Color color_;

	private float width_ = 0.0f;
	public float Width_ { get { return width_; } }
	private float height_ = 0.0f;
	public float Height_ { get { return height_; } }

	private void Awake() {
		setup();
	}
	public void setup() {
		originalTextMesh_.transform.parent = root_;
		textMeshList_ = new List<TextMesh>();
		textMeshList_.Add(originalTextMesh_);
		color_ = originalTextMesh_.color;
		anchor_ = originalTextMesh_.anchor;
		isSetup = true;
	}

	public void setText(string text) {
		text_ = text;
		if (!isSetup) {
			setup();
		}
		width_ = 0.0f;
		height_ = 0.0f;
		// "\r\n" is listed first so it counts as a single break.
		var splitText = text.Split(new string[] {"\r\n", "\n", "\r"}, System.StringSplitOptions.None);
		// The loop runs to the larger of the line count and the pool size, so meshes left over
		// from longer earlier text are deactivated.
		for (int i = 0, end = Mathf.Max(splitText.Length, textMeshList_.Count); i < end; ++i) {
			var word = getTextMesh(i);
			if (splitText.Length > i) {
				word.text = splitText[i];
				var size = (Vector2)word.GetComponent<Renderer>().bounds.size;
				if (0 < i) {
					height_ += lineSpan_;
				}
				word.transform.localPosition = Vector3.down * height_;
				height_ += size.y;
				width_ = Mathf.Max(width_, size.x);
			} else {
				word.gameObject.SetActive(false);
			}
		}
		setRootAnchor();
	}
	public void setColor(Color color) {
		color_ = color;
		if (!isSetup) {
			setup();
		}
		for (int i = 0; i < textMeshList_.Count; ++i) {
			textMeshList_[i].color = color_;
		}
	}
	public void setAnchor(TextAnchor anchor) {
		anchor_ = anchor;
		if (!isSetup) {
			setup();
		}
		for (int i = 0; i < textMeshList_.Count; ++i) {
			var textmesh = textMeshList_[i];
			// Inactive meshes are skipped here. They pick up the anchor when getTextMesh
			// reactivates them.
			if (textmesh.gameObject.activeSelf) {
				setTextMeshAnchor(textmesh);
			}
		}
		setRootAnchor();
	}
	private void setTextMeshAnchor(TextMesh textmesh) {
		switch (anchor_) {
		case TextAnchor.UpperLeft:
		case TextAnchor.MiddleLeft:
		case TextAnchor.LowerLeft:
			textmesh.anchor = TextAnchor.UpperLeft;
			break;
		case TextAnchor.UpperCenter:
		case TextAnchor.MiddleCenter:
		case TextAnchor.LowerCenter:
			textmesh.anchor = TextAnchor.UpperCenter;
			break;
		case TextAnchor.UpperRight:
		case TextAnchor.MiddleRight:
		case TextAnchor.LowerRight:
			textmesh.anchor = TextAnchor.UpperRight;
			break;
		}
	}
	/// <summary>
	/// Raises root_ by 0, half or all of the height. For example, with height 22 and a middle
	/// anchor, root_ moves up 11, which centres the block on this object.
	/// </summary>
	private void setRootAnchor() {
		var pos = 0.0f;
		switch (anchor_) {
		case TextAnchor.UpperLeft:
		case TextAnchor.UpperCenter:
		case TextAnchor.UpperRight:
			pos = 0.0f;
			break;
		case TextAnchor.MiddleLeft:
		case TextAnchor.MiddleCenter:
		case TextAnchor.MiddleRight:
			pos = height_ / 2;
			break;
		case TextAnchor.LowerLeft:
		case TextAnchor.LowerCenter:
		case TextAnchor.LowerRight:
			pos = height_;
			break;
		}
		root_.localPosition = Vector3.up * pos;
	}

	private void setTextMeshParam(TextMesh textMesh) {
		textMesh.color = color_;
		setTextMeshAnchor(textMesh);
	}

	/// <summary>
	/// Every mesh returned is active and carries the current color and anchor. Clones copy the
	/// original and start at the root origin until setText places them.
	/// </summary>
	private TextMesh getTextMesh(int index) {
		TextMesh textMesh = null;
		if (textMeshList_.Count > index) {
			textMesh = textMeshList_[index];
		} else {
			var obj = Instantiate(originalTextMesh_.gameObject) as GameObject;
			obj.transform.parent = root_;
			obj.transform.localPosition = Vector3.zero;
			textMesh = obj.GetComponent<TextMesh>();
			textMeshList_.Add(textMesh);
		}
		textMesh.gameObject.SetActive(true);
		setTextMeshParam(textMesh);
		return textMesh;
	}
}
