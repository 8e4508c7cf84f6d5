/// <summary>
/// Picks which linear or angular motion quantity of a node is meant.
/// </summary>
public enum NodeStatePropertyType : int
{
    Acceleration = 0,

    AngularAcceleration = 1,

    Velocity = 2,

    AngularVelocity = 3,
}
