// Ties a scroll bar to its list: the list and the bar move each other, a tap on the bar scrolls there, and the knob is sized to the list.
public partial class ScrollListSlider
{
	public void setup(UIScrollList list)
	{
		list_ = list;
		if (slider_ == null) {
			slider_ = GetComponent<UISlider>();
		}
		if (list_.slider != slider_) {
			list_.slider = slider_;
			slider_.AddValueChangedDelegate(list_.SliderMoved);
			bg_.SetInputDelegate(eqb);
		}
		if (useKnob_ && sliderKnob_ == null) {
			sliderKnob_ = GetComponentInChildren<UIScrollKnob>();
		}
		calcSize();
		bEndSetup = true;
	}
}
