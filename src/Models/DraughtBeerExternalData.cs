/*
 * Holds the draught-beer items built for one order; DraughtBeerService treats any item here as
 * already filled.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[Serializable]
[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal record DraughtBeerExternalData(List<DraughtBeerItem> Items);
