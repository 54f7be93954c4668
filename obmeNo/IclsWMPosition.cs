namespace obmeNo
{
    /// <summary>
    /// Position range with a minimum, a maximum and a current value.
    /// </summary>
    interface IclsWMPosition
    {
        int Max { get; set; } // Max Position
        int Min { get; set; } // Min position
        int Value { get; set; } // Value of position ( start to end )
    }
}
