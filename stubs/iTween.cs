// Stand-in for the tween plug-in's iTween: only Hash, which its callers use to build a Hashtable.
using System.Collections;

public class iTween
{
	// The arguments are key, value, key, value, ...
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}
}
