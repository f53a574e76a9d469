/*
 * Adds weights into a coarse grid covering a limitX by limitY area and tracks the cell with the
 * highest total. append scales a point into a cell, drops points that fall outside the grid, adds
 * the weight and updates the running maximum. TopDensitysPosition maps that cell back to area
 * units, and reset clears every cell and the maximum.
 */
using UnityEngine;
// Metricsの分布図を作るためのクラス
public class BossMonsterMapDistribution
{
	public BossMonsterMapDistribution(int width, int height, int limitX, int limitY)
	{
		setup(width, height, limitX, limitY);
	}
 
	private void setup(int width, int height, int limitX, int limitY)
	{
		densitys_ = new float[height, width];
		width_ = width;
		height_ = height;
		limitRatio_.x = 1.0f/(float)limitX;
		limitRatio_.y = 1.0f/(float)limitY;
		limit_ = new Vector2(limitX, limitY);
		reset();
	}
 
	private bool isInside(int x, int y)
	{
		if(0 > x || 0 > y)
		{
			return false;
		}
		return width_ > x && height_ > y;
	}
 
	private void getCoord(ref int x, ref int y)
	{
		// Example with width 10 and limitX 100: x 55 becomes 55 × 0.01 × 10 = 5.5, truncated to
		// cell 5. TopDensitysPosition maps cell 5 back to 5 / 10 × 100 = 50, the lower edge of the
		// cell.
		x = (int)(x * limitRatio_.x * width_);
		y = (int)(y * limitRatio_.y * height_);
	}
 
	public void reset()
	{
		for(int i = 0; i<height_; ++i)
		{
			for(int j = 0; j<width_; ++j)
			{
				densitys_[i, j] = 0;
			}
		}
		// Set far below any expected total so the first append into the grid becomes the maximum.
		// Because the test is strict, a tie keeps the earlier cell.
		maxDensity_ = -999999.0f;
		maxDensityX_ = 0;
		maxDensityY_ = 0;
	}
 
	public void append(int x, int y, float weight)
	{
		getCoord(ref x, ref y);
		if(!isInside(x, y))
		{
			return;
		}
		// 攻撃量の合成
		float density = densitys_[y, x] + weight;
		densitys_[y, x] = density;
		// 最も集中した場所を記録しておく。
		if(density > maxDensity_)
		{
			maxDensity_ = density;
			maxDensityX_ = x;
			maxDensityY_ = y;
		}
	}
 
	public Vector2 TopDensitysPosition
	{
		get
		{
			float x = (float)maxDensityX_ / (float)width_ * limit_.x;
			float y = (float)maxDensityY_ / (float)height_ * limit_.y;
			return new Vector2(x, y);
		}
	}
 
	private int width_;
	private int height_;
	private float[,] densitys_;
 
	private Vector2 limitRatio_;
	private Vector2 limit_;
	private float maxDensity_;
	private int maxDensityX_;
	private int maxDensityY_;
}
