using System;

// A charge that fills over a time span (anima charge, dragon cure, quest BP) and reports when it is full.
public class PoliticTimeCharge
{
	public delegate void EndChargeEvent();
}
