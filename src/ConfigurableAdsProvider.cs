/*
 * An empty MonoBehaviour that can be added to a GameObject; it declares no members.
 */
using System.Runtime.CompilerServices;
using Parse;
using Blackberry.Mobileads;
using Blackberry.Mobileads.Core.AdTransport;
using P31;
using P31.Parse;
using Blackberry.Mobileads.Listener;
using UnityEngine;

public class ConfigurableAdsProvider : MonoBehaviour
{
}
