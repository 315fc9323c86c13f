// Stands in for the FIT SDK file MesgFilter.swift.
