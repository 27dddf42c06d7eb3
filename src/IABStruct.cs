/// <summary>A billing entry: the store product id and its value (coins, or the publisher key).</summary>
public class IABStruct
{
	public string _key;
	public string _val;
}
