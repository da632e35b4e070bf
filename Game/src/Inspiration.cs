/*
 * Holds one inspiration kind: its display name, colour, image name and type, all fixed at
 * construction, plus a current value that can change.
 */
using System;
using AppProtos;
using UnityEngine;

public class Inspiration
{
    public InspirationTypeEnum Type = InspirationTypeEnum.None;
    /// <summary>
    /// Current amount for this type; PlayerInspiration sets, increments and sums it.
    /// </summary>
    public int InspirationValue = 0;

    public Inspiration(String name, Color color, InspirationTypeEnum type, String imageName)
    {
        this.DisplayName = name;
        this.Type = type;
        this.Colour = color;
        this.ImageName = imageName;
    }

    public String DisplayName
    {
        get;
        private set;
    }

    public String ImageName
    {
        get;
        private set;
    }

    public Color Colour
    {
        get;
        private set;
    }
}
