/*
 * Gives the mobile app CVS pharmacy features through the member portal client: drug search, drug
 * pricing, pharmacy search, and reading and setting the primary pharmacy. Every public method
 * first calls GetMemberToken, which shares a cached member token, plan id and index id across all
 * calls through instance fields. It refreshes them from the member-info endpoint once 30 minutes
 * have passed. Each method then builds a request from those values, calls the client, and maps the
 * response data with AutoMapper. Most methods catch and log exceptions and return null, an empty
 * list or false. ResetCvsMemberData clears the cache so the next call fetches again.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Services.MemberPortalApi;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Bradadex.Member.Mobile.Services.Data.Abstractions;


namespace Bradadex.Member.Mobile.Services;

public class CvsService : BaseService, ICvsService
{
	#region Fields
	private IDateTimeWrapper _dateTimeWrapper = default!;
	private ILogger<ICvsService> _logger = default!;
	private IMapper _mapper = default!;
	private IMemberPortalClient _memberPortalClient = default!;

	/// <summary>
	/// Starts as DateTime.MinValue, so the first GetMemberToken call always fetches member info.
	/// </summary>
	private DateTime _lastMemberTokenDateTime = default!;
	private string _memberToken = default!;
	private string _planId = default!;
	//There are scenerios were indexId may be used.
	private string _indexId = default!;
	#endregion

	#region ctor
	public CvsService(IAnalyticsService analyticsService,
		IDateTimeWrapper dateTimeWrapper,
		ILogger<ICvsService> logger,
		IMapper mapper,
		IMemberPortalClient client)
			: base(analyticsService, logger)
	{
		_dateTimeWrapper = dateTimeWrapper;
		_logger = logger;
		_mapper = mapper;
		_memberPortalClient = client;
	}
	#endregion

	public async Task<CvsFindADrugResultData> FindDrugsAsync(Family family, string searchText, CancellationToken cancellationToken)
	{
		// The plan and index ids are not needed for a drug search, so only the token is kept; an
		// unparsable birth date or a failed member lookup yields null.
		var (memberToken, _, _) = await GetMemberToken(family);
		if (memberToken is null)
			return null!;

		var serviceResult = await this.CallAsync<CvsFindADrugResultData>(async () =>
		{
			var response = await _memberPortalClient.CvsFindADrugAsync(new CvsFindADrugRequest()
			{
				DrugName = searchText,
				MemberToken = memberToken
			}, cancellationToken);

			if (response is null || response.IsSuccessful != true)
				return Response<CvsFindADrugResultData>.Error(Result.Failed);

			return _mapper.Map<CvsFindADrugResultData>(response.Data);
		}, nameof(FindDrugsAsync));
		return serviceResult?.Value;
	}

	public async Task<CvsPrimaryPharmacyResult> RetrievePrimaryPharmacyAsync(Family family)
	{
		try
		{
			var (memberToken, planId, _) = await GetMemberToken(family);
			if (memberToken is null)
				return null!;

			var serviceResult = await this.CallAsync<CvsPrimaryPharmacyResult>(async () =>
			{
				var response = await _memberPortalClient.CvsRetrievePrimaryAsync(new CvsRetrievePrimaryRequest()
				{
					PlanId = planId,
					MemberToken = memberToken
				});

				// Only a null response counts as failure here; IsSuccessful is not checked before
				// the primary pharmacy is mapped.
				if (response is null)
					return Response<CvsPrimaryPharmacyResult>.Error(Result.Failed);

				return _mapper.Map<CvsPrimaryPharmacyResult>(response.Data.PrimaryPharmacy);
			}, nameof(RetrievePrimaryPharmacyAsync));
			return serviceResult.Value;
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "An error occurred while retrieving the primary pharmacy.");
			return null!;
		}
	}

	public async Task<ICollection<CvsPharmacy>> FindPharmacies(Family family, string zipCode)
	{
		try
		{
			var (memberToken, _, _) = await GetMemberToken(family);
			// IsNullOrWhiteSpace covers both a null token and an empty one.
			if (string.IsNullOrWhiteSpace(memberToken!))
				return new List<CvsPharmacy>();

			// A non-blank zip code searches by zip alone. Otherwise the search falls back to the
			// family's contact city, state and county, and the blank zip code is still passed.
			// With no contact information the result is an empty list.
			if (!string.IsNullOrWhiteSpace(zipCode))
			{
				var response = await _memberPortalClient.FindPharmacyAsync(new CvsFindPharmacyRequest()
				{
					Zipcode = zipCode,
					MemberToken = memberToken!
				});
				return _mapper.Map<ICollection<CvsPharmacy>>(response.Data.Pharmacies);
			}
			else
			{
				if (family.ContactInformation is not null)
				{
					var response = await _memberPortalClient.FindPharmacyAsync(new CvsFindPharmacyRequest()
					{
						City = family.ContactInformation.City,
						State = family.ContactInformation.State,
						County = family.ContactInformation.County,
						Zipcode = zipCode,
						MemberToken = memberToken!
					});
					return _mapper.Map<ICollection<CvsPharmacy>>(response.Data.Pharmacies);
				}
				else
				{
					return new List<CvsPharmacy>();
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "An error occurred while searching for pharmacies.");
			return new List<CvsPharmacy>();
		}
	}

	public async Task<CvsPriceADrugResult> CvsPriceADrugAsync(Family family, SubDrugInfo subDrugInfo, string pharmacyId)
	{
		try
		{
			var (memberToken, planId, indexId) = await GetMemberToken(family);

			if (string.IsNullOrWhiteSpace(memberToken!))
				return null!;

			// The quantity is parsed with the current culture and truncated to an int, so "30.5"
			// becomes 30, and unparsable text becomes 0.
			var totalQuantity = double.TryParse(subDrugInfo.CommonDispensedQuantity, out var quanity) ? (int)quanity : 0;
			var serviceResult = await this.CallAsync<CvsPriceADrugResult>(async () =>
			{
				var response = await _memberPortalClient.CvsPriceADrugAsync(new CvsPriceADrugRequest()
				{
					IndexId = indexId,
					PlanId = planId,
					MemberToken = memberToken!,
					NdcId = subDrugInfo.NdcId,
					DaysSupply = subDrugInfo.CommonDaysSupply,
					SpecialtyPrice = subDrugInfo.IsSpecialty,
					TotalQuantity = totalQuantity,
					PharmacyId = pharmacyId
				});

				if (response is null || response.IsSuccessful != true)
					return Response<CvsPriceADrugResult>.Error(Result.Failed);

				return _mapper.Map<CvsPriceADrugResult>(response.Data);
			}, nameof(CvsPriceADrugAsync));
			return serviceResult?.Value;
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "An error occurred while pricing a drug.");
			return null!;
		}

	}

	public async Task<bool> SetPrimaryPharmacy(Family family, string pharmacyId)
	{
		try
		{
			var (memberToken, planId, _) = await GetMemberToken(family);

			if (string.IsNullOrWhiteSpace(memberToken!))
				return false;

			var result = await _memberPortalClient.CvsSetPrimaryAsync(new CvsSetPrimaryRequest()
			{
				PharmacyId = pharmacyId,
				PlanId = planId,
				MemberToken = memberToken!
			});

			// IsSuccessful is nullable, so a missing flag is treated as false.
			return result.IsSuccessful ?? false;
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "An error occurred while saving the primary pharmacy.");
			return false;
		}

	}

	public void ResetCvsMemberData()
	{
		// MinValue puts the last fetch time more than 30 minutes in the past, so the next
		// GetMemberToken call fetches again.
		_lastMemberTokenDateTime = DateTime.MinValue;
		_memberToken = _planId = _indexId = string.Empty;
	}

	private async Task<(string? memberToken, string? planId, string? indexId)> GetMemberToken(Family family)
	{
		// The birth date must be exactly MM/dd/yyyy. For example, "03/07/1985" becomes
		// "1985-03-07" below. Any other format returns all nulls before the cache is consulted, so
		// callers stop early.
		if (!DateTime.TryParseExact(family.BirthDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var birth))
			return (null, null, null);

		var cvsFormattedBirthdate = birth.ToString("yyyy-MM-dd");

		// The cache refreshes once 30 minutes or more have passed. A token fetched at 10:00 is
		// reused at 10:29 and refetched at 10:30. The cache is not keyed by family, so within the
		// window the same values are returned whichever family is passed.
		if (_lastMemberTokenDateTime.AddMinutes(30) <= _dateTimeWrapper.Now)
		{
			var response = await this.CallAsync<CvsMemberInfoResultData>(async () =>
			{
				var response = await _memberPortalClient.CvsMemberInfoAsync(new CvsMemberInfoRequest()
				{
					MemberId = family.MemberId,
					FirstName = family.FirstName,
					LastName = family.LastName,
					DateOfBirth = cvsFormattedBirthdate,
					Gender = family.Gender,
				});

				if (response is null || response.IsSuccessful != true)
					return Response<CvsMemberInfoResultData>.Error(Result.Failed);

				return _mapper.Map<CvsMemberInfoResultData>(response.Data);
			}, "GetMemberToken");

			// On failure the cached fields are left as they were, but this call still returns
			// nulls.
			if (response is not null && response.Result == Result.Success)
			{
				var result = response.Value;
				_memberToken = result?.MemberToken!;
				_planId = result?.PlanId!;
				_indexId = result?.IndexId!;

				// The timestamp only advances when both token and plan id are present. A success
				// that lacks either returns those values now and fetches again on the next call.
				if (_memberToken is not null && _planId is not null)
				{
					_lastMemberTokenDateTime = _dateTimeWrapper.Now;
				}
			}
			else
			{
				return (null, null, null);
			}
		}
		return (_memberToken, _planId, _indexId);
	}
}
