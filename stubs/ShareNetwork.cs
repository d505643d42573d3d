// Stand-in for the native share sheet plugin: sharing prints one line.
using System;
using UnityEngine;

public class ShareNetwork : MonoBehaviour
{
    public void shareText()
    {
        Console.WriteLine("[share] share sheet opened");
    }
}
