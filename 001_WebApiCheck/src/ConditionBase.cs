using System.Collections.Generic;

// A timed condition on a monster (ailment or buff) and the manager that holds a monster's conditions.
public class ConditionBase
{
	public class Manager
	{
	}
}
