// Keeps the shooting monsters' cores and updates them once a frame.
using System.Collections.Generic;

public class ShootMonsterManager
{
}
