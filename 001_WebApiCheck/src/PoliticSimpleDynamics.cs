// A small point-mass simulation for knocked-back units: each handle has a position and a force, gravity pulls it down to the ground.
using System.Collections.Generic;
using UnityEngine;

public class PoliticSimpleDynamics : MonoBehaviour
{
}
