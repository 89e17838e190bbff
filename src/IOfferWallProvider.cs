/// <summary>
/// Offer wall contract: success callbacks carry an int, and an overload takes a placement id.
/// </summary>
public interface IOfferWallProvider
{
    event AdActionInt EndOfOfferWallEvent;
    event AdAction FailWhileOfferWallEvent;

    void ShowOfferWall();

    void InitOfferWall(AdActionInt success, AdAction fail);
    void ShowOfferWall(string placementId);
}
