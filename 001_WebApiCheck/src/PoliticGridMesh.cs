using System;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class PoliticGridMesh : MonoBehaviour {
	protected TiledMesh tiledMesh_;
	protected MeshFilter meshFilter_;

	public int chipRowCount_ = 4;
	public int chipColumnCount_ = 3;

	public int chipSize_ = 88;

	public bool isQueueAdjust_ = true;

	public Color defaultColor_ = Color.white;

	public void Awake() {
		// 出現前に見えてしまうので、ここで非表示にして、opsだかで表示
		var renderer = base.GetComponent<MeshRenderer>();
		if (null != renderer) {
			renderer.enabled = false;
		}
	}

	void OnDestroy() {
		if (null != meshFilter_) {
#if UNITY_EDITOR
			UnityEngine.Object.DestroyImmediate(meshFilter_.sharedMesh);
#else
			UnityEngine.Object.Destroy(meshFilter_.sharedMesh);
#endif
			meshFilter_.sharedMesh = null;
		}

		tiledMesh_ = null;
	}

	protected enum GridType {
		flat1,
		grassUL,
		grassUC,
		grassUR,
		flat2,
		grassCL,
		grassCC,
		grassCR,
		grass,
		grassDL,
		grassDC,
		grassDR,
	}

	private static GridType[] flatChipMatrix_g = new GridType[4];

	private static GridType[] grassChipMatrix_g = new GridType[] {
		GridType.grassUL,
		GridType.grassUC,
		GridType.grassUR,
		GridType.grassCL,
		GridType.grassCC,
		GridType.grassCR,
		GridType.grassDL,
		GridType.grassDC,
		GridType.grassDR,
	};

	void Update() {
		apply();
	}
	
	public void apply() {
		if (null != tiledMesh_) {
			tiledMesh_.apply(meshFilter_);
		}
	}

	public virtual void setup(int width, int height, float sideLength) {
		setup(  width, height, sideLength,
		        chipSize_, chipRowCount_, chipColumnCount_,
				512);  // 吸血鬼で前はGridTextureTypeで切り替わったけど、現状迷路の 512 だけだったので、いったん固定でいきます。
	}
	/// <summary>
	/// Setup specified width height sideLength.
	/// </summary>
	/// <param name="width">タイルの横数</param>
	/// <param name="height">タイルの縦数</param>
	/// <param name="sideLength">1タイルの横幅</param>
	/// <param name="chipSize">チップ1枚の論理サイズ</param>
	/// <param name="chipRowCount">タイルセットの縦にあるチップの数</param>
	/// <param name="chipColumnCount">タイルセットの横にあるチップの数</param>
	/// <param name="textureWidth">タイルセットテクスチャの横幅</param>
	/// <param name="chipWhiteSpace">チップの余白（タイルセットに余白があるとき）</param>
	public virtual void setup(int width, int height, float sideLength, int chipSize, int chipRowCount, int chipColumnCount,
		int textureWidth, int chipWhiteSpace = 0) {
		meshFilter_ = base.GetComponent<MeshFilter>();
		meshFilter_.sharedMesh = new Mesh();
		chipSize_ = chipSize;
		chipRowCount_ = chipRowCount;
		chipColumnCount_ = chipColumnCount;
		tiledMesh_ = new TiledMesh();
		tiledMesh_.setup(width, height, sideLength, chipRowCount_, chipColumnCount_, chipSize_, textureWidth, Color.white, chipWhiteSpace);

		fillGrid(0, 0, width, height, false);
		tiledMesh_.apply(meshFilter_);

		var renderer = base.GetComponent<MeshRenderer>();
		if (null != renderer) {
			renderer.enabled = true;
		}
	}

	public void setVLimit(int height) {
		tiledMesh_.setVLimit(height);
	}
	
	public void setTexture(Texture texture, Texture maskTexture)
	{
		var renderer = base.GetComponent<MeshRenderer>();
		if (null != renderer)
		{
			if (null == renderer.sharedMaterial)
			{
				renderer.material.color = this.defaultColor_;
			}
			Shader s = Shader.Find("Pyd/MaskTransparency");
			renderer.material.shader = s;
			renderer.sharedMaterial.color = this.defaultColor_;
			renderer.sharedMaterial.mainTexture = texture;
			renderer.sharedMaterial.SetTexture("_MaskTex", maskTexture);
			renderer.sharedMaterial.mainTexture.filterMode = FilterMode.Bilinear;
		}
	}

	private GridType getFlatGridType(int x, int y) {
		return flatChipMatrix_g[((y % 2) + x) % flatChipMatrix_g.Length];
	}

	protected GridType calcGridType(int x, int y, int w, int h) {
		if (w == 1 || h == 1) {
			// 1連はない
			return GridType.grass;
		}

		int wv = 1;
		int hv = 1;
		if (x == 0) { wv = 0; } else if ((w - 1) == x) { wv = 2; }
		if (y == 0) { hv = 0; } else if ((h - 1) == y) { hv = 2; }

		return grassChipMatrix_g[(hv * 3) + wv];
	}

	/// <summary>
	/// グリッドをすべて指定IDで埋める.
	/// </summary>
	public void fillClear(int id) {
		fillGrid(0, 0, tiledMesh_.Width, tiledMesh_.Height, id);
	}

	// x,yから、w,h個分、タイルで埋める。
	public void fillGrid(int x, int y, int w, int h, bool hasBuilding) {
		if (null == tiledMesh_) {
			return;
		}

		int cx = x;
		int cy = y;
		int mx = x + w;
		int my = y + h;

		GridType type = GridType.flat1;

		int chartY = 0;
		for (; cy < my; ++cy, ++chartY) {
			if (cy < 0 || tiledMesh_.Height <= cy) {
				continue;
			}
			cx = x;

			int chartX = 0;
			for (; cx < mx; ++cx, ++chartX) {
				if (cx < 0 || tiledMesh_.Width <= cx) {
					continue;
				}

				if (hasBuilding) {
					type = calcGridType(chartX, chartY, w, h);
				} else {
					type = getFlatGridType(cx, cy);
				}

				tiledMesh_.put(cx, cy, (int)type);
			}
		}
	}

	// x,yから、w,h個分、タイルで埋める。
	public void fillGrid(int x, int y, int w, int h, int id) {
		int cx = x;
		int cy = y;
		int mx = x + w;
		int my = y + h;

		for (; cy < my; ++cy) {
			cx = x;
			for (; cx < mx; ++cx) {
				tiledMesh_.put(cx, cy, id);
			}
		}
	}

	public void put(int x, int y, int id) {
		if (null == tiledMesh_) {
			return;
		}
		tiledMesh_.put(x, y, id);
	}


}
