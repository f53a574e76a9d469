// Base of what moves the town map camera by itself.

public abstract class PoliticCameraOperator
{
}
