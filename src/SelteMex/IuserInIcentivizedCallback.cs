/*
 * Internal interface with one callback, incentivizeUsers, for implementers to supply.
 */
using UnityEngine;

namespace SelteMex
{
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
