/*
 * Record of a bought cloth: its id, its type id and a DateTime value.
 */
using System;

public class BoughtCloth
{
    public int Clothid;
    public int Typeid;
    public DateTime Timer; 
}
