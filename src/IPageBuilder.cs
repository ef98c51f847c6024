/*
 * Builds a Page for a given number, and Count reports how many pages the builder provides.
 */
using UnityEngine;


public interface IPageBuilder
{
  Page BuildPage(int pageNumber);

  int Count
  {
    get;
  }
}
