/*
 * Lists player nomials and finds one by its Nomial value.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq.Expressions;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IPlayerNomialService
    {
        List<PlayerNomial> GetPlayerNomials();
        PlayerNomial GetPlayerNomialByNomial(Int32 Nomial);
    }
}
