/*
 * Captures one network adapter's identity, status and addresses as flat values.
 * UpdateFromNetworkInterface copies the basic properties directly, formats the physical address,
 * then uses the private helpers to pull unicast, gateway and DNS addresses from GetIPProperties.
 * Each address set is joined with ", " into a single string, so an adapter with no addresses of a
 * kind gets an empty string for that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Obmerio.SystemInfo;

public sealed class NetworkInterfaceItem
{
    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string NetworkInterfaceType { get; set; } = string.Empty;

    public string OperationalStatus { get; set; } = string.Empty;

    /// <summary>
    /// Copied unchanged from NetworkInterface.Speed, which reports bits per second.
    /// </summary>
    public long Speed { get; set; }

    public string MacAddress { get; set; } = string.Empty;

    public string IPv4Addresses { get; set; } = string.Empty;

    public string IPv6Addresses { get; set; } = string.Empty;

    public string GatewayAddresses { get; set; } = string.Empty;

    public string DnsAddresses { get; set; } = string.Empty;

    internal void UpdateFromNetworkInterface(NetworkInterface networkInterface)
    {
        this.Name = networkInterface.Name;
        this.Description = networkInterface.Description;
        this.NetworkInterfaceType = networkInterface.NetworkInterfaceType.ToString();
        this.OperationalStatus = networkInterface.OperationalStatus.ToString();
        this.Speed = networkInterface.Speed;
        this.MacAddress = FormatMacAddress(networkInterface.GetPhysicalAddress());
        this.IPv4Addresses = string.Join(", ",
            GetUnicastAddresses(networkInterface, AddressFamily.InterNetwork));
        this.IPv6Addresses = string.Join(", ",
            GetUnicastAddresses(networkInterface, AddressFamily.InterNetworkV6));
        this.GatewayAddresses = string.Join(", ", GetGatewayAddresses(networkInterface));
        this.DnsAddresses = string.Join(", ", GetDnsAddresses(networkInterface));
    }

    /// <summary>
    /// Filters by address family, so one helper serves both IPv4 (InterNetwork) and IPv6
    /// (InterNetworkV6).
    /// </summary>
    private static IEnumerable<string> GetUnicastAddresses(
        NetworkInterface networkInterface,
        AddressFamily addressFamily)
    {
        return networkInterface.GetIPProperties().UnicastAddresses
            .Where(addr => addr.Address.AddressFamily == addressFamily)
            .Select(addr => addr.Address.ToString());
    }

    private static IEnumerable<string> GetGatewayAddresses(NetworkInterface networkInterface)
    {
        return networkInterface.GetIPProperties().GatewayAddresses
            .Select(addr => addr.Address.ToString());
    }

    private static IEnumerable<string> GetDnsAddresses(NetworkInterface networkInterface)
    {
        return networkInterface.GetIPProperties().DnsAddresses
            .Select(addr => addr.ToString());
    }

    /// <summary>
    /// BitConverter yields uppercase hex pairs joined by hyphens, which become colons: bytes 00 1A
    /// 2B 3C 4D 5E turn into "00:1A:2B:3C:4D:5E"; no address bytes give an empty string.
    /// </summary>
    private static string FormatMacAddress(PhysicalAddress physicalAddress)
    {
        return BitConverter
            .ToString(physicalAddress.GetAddressBytes())
            .Replace("-", ":");
    }
}
