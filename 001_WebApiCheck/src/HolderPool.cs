/// <summary>
/// Pool of T holders whose constructor fills the first count holders from StructPool with freshly
/// constructed T values.
/// </summary>
public class HolderPool<T> : StructPool<T> where T : new() {
    public HolderPool(int count) : base(count) {
        for (int i = 0; i < count; ++i) {
            StructPool<T>.Holder element = holders_[i];
            element.element = new T();
        }
    }
}
