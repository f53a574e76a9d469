/*
 * Builds a grid of flat quads on the XZ plane, each cell showing one chip cut from a texture
 * atlas. resize allocates four vertices, UVs and colors and six triangle indices per cell, then
 * lays the quads out row by row. put, fill and setColor then write UV rectangles and vertex colors
 * into those shared arrays and mark them dirty, and apply copies the arrays into a MeshFilter only
 * when something changed. A setup overload must run before any other call, because the arrays
 * exist only after resize. Only the texel-based overload sets pitch_, which setUVOffset and
 * setVLimit divide by.
 */
using UnityEngine;

public class TiledMesh {
    //--------------------------------------------------------------------------
    // variable
    //--------------------------------------------------------------------------
    Vector3[] vertices_;
    Vector2[] uvs_;
    Color[]   colors_;
    int[] faces_;
    Vector3[]  normals_;
    int width_;
    int height_;
    /// <summary>
    /// This is the number of chips per atlas row; a chipId maps to column chipId % chipRowCount_
    /// and row chipId / chipRowCount_.
    /// </summary>
    int chipRowCount_;
    float sideLength_;
    /// <summary>
    /// This is the top of the V range; chip rows are measured downward from it.
    /// </summary>
    float vLimit_ = 1f;
    float chipSideLength_;
    float uOffset_;
    float vOffset_;
    float uBaseOffset_;
    float vBaseOffset_;
	int pitch_;
    bool isDirty_;
    /// <summary>
    /// The margin around each chip in UV units; it is added once into the offsets and trimmed twice
    /// from each chip's span.
    /// </summary>
    float chipWhiteSpaceLength_;

    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    public TiledMesh()
    {
    }
    //--------------------------------------------------------------------------
    public void setup(int width, int height, float sideLength, int chipRowCount, int chipColumCount, float chipSideLength, Color color)
    {
        width_ = width;
        height_ = height;
        sideLength_ = sideLength;
        chipRowCount_ = chipRowCount;
        chipSideLength_ = chipSideLength;
        // This overload sets no pitch, offsets or margin; they keep earlier values, which are zero
        // on a new instance.
        resize(width, height, color);
    }
    //--------------------------------------------------------------------------
    // @cardef.xlsx エクセル定義対想
    public void setup(int width, int height, float sideLength, int chipRowCount, int chipColumCount, int chipUnitSize, int texturePitch, Color color, int chipWhiteSpace)
    {
        width_ = width;
        height_ = height;
        sideLength_ = sideLength;
        chipRowCount_ = chipRowCount;

        // Example: 8 chips per row, unit 30, white space 1, pitch 256. allLength = 8*(30+2) = 256,
        // baseTexture = 1.0, chipSideLength_ = 0.125 and the margin = 1/256.
        double allLength = chipRowCount * (chipUnitSize + chipWhiteSpace * 2.0f);
        // 全チップを重ねた横幅
        double baseTexture = allLength / texturePitch;

        chipSideLength_ = (float)(baseTexture / chipRowCount);
        chipWhiteSpaceLength_ = (float)(chipWhiteSpace / (double)texturePitch);

		pitch_ = texturePitch;
		// The offsets start half a texel plus the margin inside each chip; the base values are
		// kept so setUVOffset can add to them.
		uOffset_ = uBaseOffset_ = 0.5f / pitch_ + chipWhiteSpaceLength_;
		vOffset_ = vBaseOffset_ = 0.5f / pitch_ + chipWhiteSpaceLength_;
        
        resize(width, height, color);
    }
    
	public void setUVOffset(int width, int height)
	{
		// This shifts the UVs by a texel count; for example width 16 with pitch 256 adds 0.0625 to
		// the base, and zero restores the base. Only later put or fill calls use the new offset.
		uOffset_ = width != 0 ? (float)width / pitch_ + uBaseOffset_ : uBaseOffset_;
		vOffset_ = height != 0 ? (float)height / pitch_ + vBaseOffset_ : vBaseOffset_;
	}

    public void setVLimit(int height)
    {
        // This converts a texel height to UV; for example 128 with pitch 256 gives 0.5, and zero
        // resets the limit to 1.
        vLimit_ = height != 0 ? (float)height / pitch_ : 1f;
    }

    //--------------------------------------------------------------------------
    public bool isInSide(int x, int y)
    {
        return x >= 0 && y >= 0 && x < width_ && y < height_;
    }
    //--------------------------------------------------------------------------
    public void put(int x, int y, int chipId)
    {
        if (!isInSide(x, y)) 
        {
            return;
        }
        // Each cell owns four consecutive slots starting at (x + y*width_)*4; for example cell
        // (2,1) in a 5-wide grid starts at 28.
        int id = (x + y * width_) << 2;
        Vector2 pos = Vector2.zero;
        // Example: chipId 10 with 8 chips per row and side 0.125 gives column 2, row 1, so pos is
        // (0.25, 0.125).
        pos.x =  (chipId % chipRowCount_) * chipSideLength_;
        pos.y =  (chipId / chipRowCount_) * chipSideLength_;
        put(id, pos); 
        isDirty_ = true;
    }
    //--------------------------------------------------------------------------
    public void setColor(int x, int y, Color color)
    {
        if (!isInSide(x, y)) 
        {
            return;
        }

        int id = (x + y * width_) << 2;
        setColor(id, color);
        isDirty_ = true;
    }
    //--------------------------------------------------------------------------
    public void fill(int chipId)
    {
        fill(0, 0, width_, height_, chipId);
    }
    //--------------------------------------------------------------------------
    public void fill(int x, int y, int width, int height, int chipId)
    {
        // These locals shadow the fields and hold exclusive end coordinates, while this.width_
        // stays the row stride. Both corners must be inside, or nothing is drawn; a zero width or
        // height fails the check.
        int height_ = y + height;
        int width_  = x + width;
        if (!isInSide(x, y) || !isInSide(width_ - 1, height_ - 1))
        {
            return;
        }
        Vector2 pos = Vector2.zero;
        pos.x =  (chipId % chipRowCount_) * chipSideLength_;
        pos.y =  (chipId / chipRowCount_) * chipSideLength_;
        for(int tmpY = y; tmpY < height_; ++tmpY)
        {
            int id = (x + tmpY * this.width_) << 2;
            for(int tmpX = x; tmpX < width_; ++tmpX, id += 4)
            {
                put(id, pos);
            }
        }
    }
    //--------------------------------------------------------------------------
    public void fill(int x, int y, int width, int height, int chipId, Color color)
    {
        // This works like the fill above, except each cell also gets all four corners recolored.
        int height_ = y + height;
        int width_  = x + width;
        if (!isInSide(x, y) || !isInSide(width_ - 1, height_ - 1))
        {
            return;
        }
        Vector2 pos = Vector2.zero;
        pos.x =  (chipId % chipRowCount_) * chipSideLength_;
        pos.y =  (chipId / chipRowCount_) * chipSideLength_;
        for(int tmpY = y; tmpY < height_; ++tmpY)
        {
            int id = (x + tmpY * this.width_) << 2;
            for(int tmpX = x; tmpX < width_; ++tmpX, id += 4)
            {
                put(id, pos);
                setColor(id, color);
            }
        }
    }
    //--------------------------------------------------------------------------
    public void apply(MeshFilter mesh)
    {
        // The mesh is rebuilt only when something changed since the last apply.
        if (!isDirty_)
        {
            return;
        }
        // Clearing first stops Unity from checking the new vertex array against the old triangle
        // indices when the size has changed.
        mesh.mesh.Clear();
        mesh.mesh.vertices = vertices_;
        mesh.mesh.uv       = uvs_;
        mesh.mesh.colors   = colors_;
		mesh.mesh.triangles      = faces_;
        
        isDirty_ = false;
    }
    //--------------------------------------------------------------------------
    // property
    //--------------------------------------------------------------------------
    public bool IsDirty { 
        get { return isDirty_; }
        set { isDirty_ = value; } 
    }
    //--------------------------------------------------------------------------
    public int Width { 
        get { return width_; } 
    }
    //--------------------------------------------------------------------------
    public int Height { 
        get { return height_; } 
    }
    //--------------------------------------------------------------------------
    // private
    //--------------------------------------------------------------------------
    void put(int id, Vector2 pos)
    { 
        // The corners match setupVertex: slots 1 and 2 lie on the higher-z edge and take the upper
        // V. For example, pos.x 0.25 with side 0.125, margin 1/256 and pitch 256 spans U from
        // 0.25+1.5/256 to 0.375-0.5/256.
        uvs_[id + 1].x  = pos.x + uOffset_;
        uvs_[id + 1].y  = vLimit_ - (pos.y + vOffset_);
        uvs_[id].x      = pos.x + uOffset_;
        uvs_[id].y      = vLimit_ - (pos.y + chipSideLength_ + vOffset_ - chipWhiteSpaceLength_ * 2f);
        uvs_[id + 3].x  = pos.x + chipSideLength_ + uOffset_ - chipWhiteSpaceLength_ * 2f;
        uvs_[id + 3].y  = vLimit_ - (pos.y + chipSideLength_ + vOffset_ - chipWhiteSpaceLength_ * 2f);
        uvs_[id + 2].x  = pos.x + chipSideLength_ + uOffset_ - chipWhiteSpaceLength_ * 2f;
        uvs_[id + 2].y  = vLimit_ - (pos.y + vOffset_);
        isDirty_ = true;
    }
    //--------------------------------------------------------------------------
    void setColor(int id, Color color)
    {
        // The ref locals write all four corner colors of the cell in place.
        ref Color v1 = ref colors_[id + 0];
        ref Color v2 = ref colors_[id + 1];
        ref Color v3 = ref colors_[id + 2];
        ref Color v4 = ref colors_[id + 3];
        v1 = v2 = v3 = v4 = color;
        isDirty_ = true;
    }
    //--------------------------------------------------------------------------
	void setupVertex(int width, int height, float sideLength) 
	{
		int id = 0;
		// Rows run from far to near: row 0 sits at z = sideLength*(height-1) and each later row
		// one side lower. For example, height 3 with side 2 puts row 0 at z 4..6 and row 2 at
		// 0..2. Y stays zero.
		float baseZ = sideLength * (height - 1);
		for (int y = 0; y < height; ++y)
		{
			for (int x = 0; x < width; ++x, id += 4) 
			{
				float posX = x * sideLength;
				vertices_[id + 0].x = posX;
				vertices_[id + 0].z = baseZ;    

				vertices_[id + 1].x = posX;
				vertices_[id + 1].z = baseZ + sideLength;     

				vertices_[id + 2].x = posX + sideLength;
				vertices_[id + 2].z = baseZ + sideLength;     

				vertices_[id + 3].x = posX + sideLength;
				vertices_[id + 3].z = baseZ;     
			}
			baseZ -= sideLength;
		}
	}
    //--------------------------------------------------------------------------
    void resize(int width, int height, Color color) 
    {
        // This local shadows the field and is the cell count, not a width.
        int width_ = width * height;
        vertices_  = new Vector3[width_ * 4];
        uvs_       = new Vector2[width_ * 4];
        colors_    = new Color[width_ * 4];
        faces_     = new int[width_ * 6];
        normals_   = new Vector3[width_ * 4];

        for(int i = 0; i < vertices_.Length; ++i) {
            ref Vector3 v =ref  vertices_[i];
            v = Vector3.zero;
        }
        for(int i = 0; i < uvs_.Length; ++i) { 
            ref  Vector2 v = ref uvs_[i];
            v = Vector2.zero;
        }
        for(int i = 0; i < colors_.Length; ++i) {
            colors_[i] = color;
        }
        for(int i = 0; i < normals_.Length; ++i) { 
            ref Vector3 v = ref normals_[i];
            v = Vector3.up;
        }
        // Each cell gets two triangles, (0,1,3) and (3,1,2), which share the diagonal between
        // slots 1 and 3.
        for(int i = 0; i < width_; ++i) {
			faces_[i * 6]     = i * 4;
			faces_[i * 6 + 2] = i * 4 + 3;
			faces_[i * 6 + 1] = i * 4 + 1;
			faces_[i * 6 + 3] = i * 4 + 3;
			faces_[i * 6 + 5] = i * 4 + 2;
			faces_[i * 6 + 4] = i * 4 + 1;
        }
        // setupVertex reads sideLength_, so setup must assign it before calling resize.
        setupVertex(width, height, sideLength_);
        isDirty_ = true;
    }
}
