// Stand-in for the ad SDK: shows no ad; logs each request and keeps the ids asked for, in order.
using System.Collections.Generic;
using UnityEngine;

public static class SDKA
{
    public static readonly List<int> Requests = new List<int>();

    public static void OnShowAd(int id)
    {
        Requests.Add(id);
        Debug.Log("Ad " + id + " requested at " + Time.time.ToString("0.0") + " s");
    }
}
