/*
 * Read-only page of design items with optional paging figures. The constructor stores each
 * argument as given, so a null count, page size or last-page flag stays null.
 */
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    public class PaginatedConDesignItems<T>
    {
        public PaginatedConDesignItems(int? totalItems, int? pageSize, bool? isLastPage, List<T> designItems)
        {
            DesignItems = designItems;
            IsLastPage = isLastPage;
            PageSize = pageSize;
            TotalItems = totalItems;
        }

        public List<T> DesignItems { get; }
        public bool? IsLastPage { get; }
        public int? PageSize { get; }
        public int? TotalItems { get; }
    }
}
