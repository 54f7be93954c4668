/*
 * Contract for a NameValuePairs set of computer details with lookup by property name.
 */
using System;

namespace obmeNo
{
    public interface IComputerInformation
    {
        NameValuePairs ComputerInfo { get; set; }
        String GetValueByName(String PropertyName);
    }
}
