namespace Performance
{
  /// <summary>
  /// Ordered slowest to fastest, Slow 0 to Fast 4, so numeric comparison ranks devices.
  /// </summary>
  public enum DevicePerformanceClass   
  {  
      Slow,  
      Medium_Slow,  
      Medium,  
      Medium_Fast,  
      Fast  
  }
}
