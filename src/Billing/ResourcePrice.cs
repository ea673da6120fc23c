/*
 * A mutable data class with public settable properties and no logic, so every value is assigned by
 * the caller.
 */
using System;

namespace velrora.pro.api.Billing
{
   /// <summary>
   /// Quota starts as an empty string, but ResourceType has no initializer and stays null until it
   /// is set.
   /// </summary>
   public class ResourcePrice
   {
       //период начала действия 
       public DateTime Begin { get; set; }
       //Категория ресурса
       public string ResourceType { get; set; }
       //единица измерения ресурса
       public string Quota { get; set; } = string.Empty;
       //цена за ед.
       public decimal Cost { get; set;}
       
   }
}
