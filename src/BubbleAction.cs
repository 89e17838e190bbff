/// <summary>
/// Callback that receives the BubbleAd instance the event concerns.
/// </summary>
public delegate void BubbleAction(BubbleAd bubble);
