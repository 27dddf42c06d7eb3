/// <summary>One tractor of the garage: name, price, shown figures and its fuel tank.</summary>
public class TraktorAttribute
{
	public string sType;
	public int iPrice;
	public int iMaxSpeed;
	public int iMaxPower;
	public int iMaxFuel;
	public float iCurrentFuel;

	/// <summary>Refills the tank.</summary>
	public void resetFuelParams()
	{
		iCurrentFuel = iMaxFuel;
	}
}
