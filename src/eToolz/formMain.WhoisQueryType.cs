/*
 * Declares the three whois query kinds the main form distinguishes: direct, by domain, or by
 * network.
 */
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;

using Heijden.DNS;



namespace eToolz
{
	public partial class formMain : Form
	{
		private enum EWhoisQueryType
		{
			Direct,
			Domain,
			Network
		}
	}
}
