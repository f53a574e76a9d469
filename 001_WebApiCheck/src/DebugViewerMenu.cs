/*
 * Adds an empty GUI draw callback to DebugMenuRoot on open and removes it on close. The stored
 * index makes repeated open or close calls do nothing.
 */
#region Header

using System;



#endregion

// ==================================================================================

/// <summary>
/// Debug用のビューワの立ち上げ.
/// </summary>
public class DebugViewerMenu
{
	public DebugViewerMenu() 
	{
	}
	
	public DebugViewerMenu(System.Action<string> viewCall)
	{
	}
	
	public void open(string nowUserId)
	{
		if (this.rootFuncIndex_ < 0)
		{
			this.rootFuncIndex_ = DebugMenuRoot.Instance.addOnGuiDraw(this.gui);
		}
	}
	
	public void close()
	{
		if (this.rootFuncIndex_ >= 0)
		{
			DebugMenuRoot.Instance.removeOnGuiDraw(this.rootFuncIndex_);
			this.rootFuncIndex_ = -1;
		}
	}
	
	public void gui()
	{
	}
	
	/// <summary>
	/// -1 means no callback is registered. Any index of zero or more comes from addOnGuiDraw and
	/// marks a live registration.
	/// </summary>
	private int rootFuncIndex_ = -1;
}
