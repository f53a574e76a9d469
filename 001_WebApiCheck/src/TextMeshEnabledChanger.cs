/*
 * Turns this object's renderer on only while its bounds overlap the viewable area of a parent
 * UIScrollList, checked every frame. The list area is cached as a box centred on the list
 * transform, sized by viewableArea, with a depth of 10000.
 */
using UnityEngine;



[RequireComponent(typeof(TextMesh))]
public class TextMeshEnabledChanger : MonoBehaviour {

  private UIScrollList list_;
  private Bounds listBounds_;


  public TextMeshEnabledChanger() {

  }


	private void Start() {
    this.list_ = this.transform.GetComponentInParent<UIScrollList>();
    this.setListBounds();
	}


	private void Update() {
    if(this.list_ == null) return;

    if(this.listBounds_.center != this.list_.transform.position) {
      this.listBounds_.center = this.list_.transform.position;
      this.listBounds_.size.Set(
        this.list_.viewableArea.x, this.list_.viewableArea.y, 10000f);
    }


    Bounds textBounds = this.GetComponent<Renderer>().bounds;
    bool intersect = this.listBounds_.Intersects(textBounds);
    // enabled is written only when the result differs.
    if(intersect != this.GetComponent<Renderer>().enabled) {
      this.GetComponent<Renderer>().enabled = intersect;
    }
  }


  public void changeList() {
    this.list_ = this.transform.GetComponentInParent<UIScrollList>();
    this.setListBounds();
  }
  /// <summary>
  /// Rebuilds the cached bounds for the given list; with null, Update does nothing.
  /// </summary>
  public void changeList(UIScrollList list) {
    this.list_ = list;
    this.setListBounds();
  }
  private void setListBounds() {
    if(this.list_ != null) {
      this.listBounds_ = new Bounds(this.list_.transform.position,
          new Vector3(
            this.list_.viewableArea.x, this.list_.viewableArea.y, 10000f));
    }  
  }
}
