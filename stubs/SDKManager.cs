// Stand-in for the ad SDK, which is not rebuilt: it shows no ad, but notes and prints each request.
public enum ADSort { IMAGE, REWARD }

public class SDKManager
{
    public static readonly SDKManager Instance = new();
    public readonly List<(ADSort, int)> Requests = new();

    public void AdShowRequest_Unity(ADSort sort, int index, string data)
    {
        Requests.Add((sort, index));
        Console.WriteLine($"ad: {sort} {index}");
    }
}
