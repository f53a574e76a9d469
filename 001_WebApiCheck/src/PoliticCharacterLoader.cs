// Loads the model bundles of the characters shown on the town map.
using System;
using System.Collections.Generic;

public class PoliticCharacterLoader
{
}
