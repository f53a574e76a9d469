// Something on the town map that can be aimed at through its target points.
public interface IPoliticTarget
{
}
