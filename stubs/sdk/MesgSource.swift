// Stands in for the FIT SDK file MesgSource.swift.
