/// <summary>
/// Point1 to Point4 are 0 to 3 and Custom is 4.
/// </summary>
public enum ProfilePoint
{
    Point1,
    Point2,
    Point3,
    Point4,
    Custom
}
